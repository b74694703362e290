/*
 * Implements a COM-visible data-miner node that runs a factor analysis on one input dataset. It
 * sends the chosen result documents to the node's results collection and can turn one of them into
 * a downstream dataset. Edit shows the node's dialog on a copy of the parameters. While that
 * dialog is open, event_SelectVariables and the Parameters_event_* handlers open variable or
 * factor pickers and write the choices into the specs object carried by each event.
 * CreateAnalysisToExtractFactors runs the analysis through extraction to learn how many factors
 * result, and the factor pickers use that count as their bound. ExecuteModelBase replays the
 * stored settings through the analysis dialogs in a fixed order: startup, extraction, results,
 * then descriptive statistics.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using STATISTICADataMiner;
using STATISTICA;
using STAFactor;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Dialogs;
using AlreRen.DataMinerNodes.Model.Support;
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Module_FactorAnalysis = AlreRen.DataMinerNodes.View.Nodes.Modules.FactorAnalysis.Module_FactorAnalysis;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Does the work for the FactorAnalysis node.
    /// </summary>
    [Guid("c9e2a3b3-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FactorAnalysis : DataMinerModelBase, IModelUnitTesting, IDMNode, IFactorAnalysisModel
    {
        /// <summary>
        /// Native export that reports the count of extracted factors. It takes no arguments, so
        /// both CreateAnalysisToExtractFactors and ExecuteModelBase call it right after the
        /// extraction Run and store the result in NumberOfExtractedFactors.
        /// </summary>
        [DllImport("sta_fac.dll", EntryPoint = "NumberOfExtractedFactors", CallingConvention = CallingConvention.StdCall)]
        public static extern int NumberOfExtractedFactors();

        /// <summary>
        /// Typed view of the base class's _Parameters field. The getter is a direct cast, so
        /// another view-model type there throws InvalidCastException, while null passes through as
        /// null. Edit checks for that null; ExecuteModelBase dereferences it directly.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.FactorAnalysis Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.FactorAnalysis)_Parameters; }
            set { _Parameters = value; }
        }

        #region Guid for this node

        /// <summary>
        /// Same GUID as the class's Guid attribute, written here with braces; change both together.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a3b3-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion

        /// <summary>
        /// Builds a new default parameter view model on each read, so callers get separate
        /// instances.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.FactorAnalysis(); }
        }

        /// <summary>
        /// The node takes at most one input, which matches ExecuteModelBase reading a descriptor
        /// only from a one-element array.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Opens the main variable picker and, on success, stores the analysis variables in
        /// specs.FirstVariableString. Every plot picker below parses that string into its candidate
        /// list, so this selection bounds all later plot selections.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Every handler opens with this guard: with no helper, no node or zero connected
            // inputs there is no spreadsheet to read, so an error is shown and specs are left
            // unchanged.
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            // The specs come from the event arguments; the cast throws if e.Parameters holds any
            // other type.
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)e.Parameters;
            bool visWarning = false;
            // Structure of input number 1, the node's only input; a null result stops the handler
            // with the same error as the guard.
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning);
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int numVars = input_structure.NumberOfVariables;
            // The current selection is passed by ref as the starting value; when the picker
            // returns true, the same variable holds the new selection.
            object selectedVariables = specs.FirstVariableString;
            // Finds the WPF window hosting the sender and takes its native handle to parent the
            // native picker; the sender must be a FrameworkElement or the cast throws.
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // Unlike the plot pickers, this call passes null instead of a candidate index list and
            // uses numVars, the input's full variable count, as the list bound.
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                              1,
                                              (int)window_handle,
                                              FLAGFOR_VARIABLE_DIALOG,
                                              null,
                                              Resource.ID_VARIABLESELECTION_TITLE_FACTORANALYSIS,
                                              Resource.ID_SELECTVARIABLES_MAX2000,
                                              (int)VariableListLimits.MES_QM2K,
                                              2,
                                              numVars,
                                              ref selectedVariables))
            {
                // The display reset runs before the new string is assigned, and the notify and
                // maximum-factor update then run against the new selection.
                specs.ResetDisplayOnVariableSelection();
                specs.FirstVariableString = selectedVariables as String;
                // Call Notify
                specs.NotifyFirstVariablesCount();
                specs.UpdateMaximumNumberOfFactorsIfNeeded();
            }
        }

        /// <summary>
        /// Picks the scatterplot-matrix variables from among the analysis variables. The
        /// ScatterplotMatrix flag follows the outcome: false when the picker returns false, true
        /// once a selection is stored.
        /// </summary>
        public void Parameters_event_SelectScatterplotMatrixVariables(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            object selectedVariables = specs.SecondVariableString;
            // The candidate list is the analysis variables parsed from FirstVariableString, so a
            // plot can use only variables already chosen for the analysis. Its length is also
            // passed as the list bound.
            int[] firstVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
            int num_first_vars = firstVariables.Length;
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (Int32)window_handle,
                                               FLAGFOR_VARIABLE_DIALOG, firstVariables,
                                               Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_FIRSTVARIABLE,
                                               (Int32)VariableListLimits.None, 2, num_first_vars,
                                               ref selectedVariables))
            {
                specs.ScatterplotMatrix = false;
                return;
            }

            // Assigned with 'as String', so a non-string result from the picker stores null.
            specs.SecondVariableString = selectedVariables as String;
            specs.ScatterplotMatrix = true;
        }

        /// <summary>
        /// Lets the user choose which two extracted factors form the axes of the 2D loadings plot.
        /// It depends on the count stored by CreateAnalysisToExtractFactors. With two or fewer
        /// factors it returns without a dialog, matching ExecuteModelBase, which sends a factor
        /// selection only when more than two factors exist.
        /// </summary>
        public void Parameters_event_SelectPlotof2DloadingsFactors(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            if (specs == null)
                return;
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // Example: with exactly 2 factors the plot can only use Factor 1 and Factor 2, so the
            // dialog is skipped and PlotOfLoadings2D is left as it is.
            if (specs.NumberOfExtractedFactors <= 2)
            {
                return;
            }
            // Sets up the shared arrange-factors dialog with two lists: the third list box is
            // collapsed and the segment option hidden.
            ArrangeFactorsDialog dlg = new ArrangeFactorsDialog();
            dlg.Textbox1_MessageText = Resource.ARRANGEFACTORSDIALOGSELECTTWOFACTORSFOR2DPLOT;
            dlg.Dialog_TitleText = Resource.ARRANGEFACTORSDIALOGSELECTTWOFACTORSFORPLOT;
            dlg.Listbox1_TitleText = Resource.ARRANGEFACTORSDIALOGXAXIS;
            dlg.Listbox2_TitleText = "\t" + Resource.ARRANGEFACTORSDIALOGYAXIS;
            dlg.Listbox3_Visibility = Visibility.Collapsed;
            dlg.DlgWd = 365;
            // Setting the owner through WindowInteropHelper ties the WPF dialog to the native host
            // window whose handle was found above.
            WindowInteropHelper wih = new WindowInteropHelper(dlg);
            wih.Owner = window_handle;
            dlg.DisplayAllSegments_Visibility = Visibility.Collapsed;
            // Initial selections come from the node's stored Parameters.Specifications and turn
            // 1-based factor numbers into zero-based list positions. For XFactor2D = 1 and
            // YFactor2D = 3, the positions passed are 0 and 2, which are Factor 1 and Factor 3.
            List<Int32> initial_variable = new List<Int32>();
            initial_variable.Add(Parameters.Specifications.XFactor2D - 1);
            initial_variable.Add(Parameters.Specifications.YFactor2D - 1);
            List<String> factor = new List<string>();
            List<Int32> factor_index = new List<Int32>();
            // The list offers only the extracted factors, 1 to NumberOfExtractedFactors.
            for (int i = 1; i <= specs.NumberOfExtractedFactors; i++)
            {
                factor.Add("Factor " + i.ToString());
                factor_index.Add(i);
            }
            // Labels and their 1-based factor numbers go in as parallel arrays. For 4 factors that
            // is "Factor 1" to "Factor 4" with indexes 1 to 4.
            dlg.LoadVarList(factor.ToArray(), factor_index.ToArray(), initial_variable, false);
            dlg.ShowDialog();
            // On OK the two chosen factors are written to specs. On cancel PlotOfLoadings2D is set
            // to false and the stored factors are kept.
            if (dlg.m_OK)
            {
                specs.XFactor2D = dlg.GetFirstListSelection();
                specs.YFactor2D = dlg.GetSecondListSelection();
            }
            else
            {
                specs.PlotOfLoadings2D = false;
            }
        }

        /// <summary>
        /// Three-axis counterpart of the 2D handler. It shows the dialog only when more than three
        /// factors were extracted, then writes the X, Y and Z factors on OK or clears
        /// PlotOfLoadings3D on cancel.
        /// </summary>
        public void Parameters_event_SelectPlotof3DloadingsFactors(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            if (specs == null)
                return;
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // With exactly 3 factors the only possible triple is Factors 1, 2 and 3, so no choice
            // is offered. ExecuteModelBase likewise sends a selection only when there are more
            // than three.
            if (specs.NumberOfExtractedFactors <= 3)
            {
                return;
            }
            ArrangeFactorsDialog dlg = new ArrangeFactorsDialog();
            dlg.Textbox1_MessageText = Resource.ARRANGEFACTORSDIALOGSELECTTHREEFACTORSFOR3DPLOT;
            dlg.Dialog_TitleText = Resource.ARRANGEFACTORSDIALOGSELECTTHREEFACTORSFORPLOT;
            dlg.Listbox1_TitleText = Resource.ARRANGEFACTORSDIALOGXAXIS;
            dlg.Listbox2_TitleText = "\t" + Resource.ARRANGEFACTORSDIALOGYAXIS;
            dlg.Listbox3_TitleText = "\t" + Resource.ARRANGEFACTORSDIALOGZAXIS;
            dlg.DlgWd = 490;
            WindowInteropHelper wih = new WindowInteropHelper(dlg);
            wih.Owner = window_handle;
            dlg.DisplayAllSegments_Visibility = Visibility.Collapsed;
            List<Int32> initial_variable = new List<Int32>();
            // Same 1-based to zero-based conversion as the 2D case: stored factors 2, 1 and 4
            // become positions 1, 0 and 3.
            initial_variable.Add(Parameters.Specifications.XFactor3D - 1);
            initial_variable.Add(Parameters.Specifications.YFactor3D - 1);
            initial_variable.Add(Parameters.Specifications.ZFactor3D - 1);
            List<String> factor = new List<string>();
            List<Int32> factor_index = new List<Int32>();
            for (int i = 1; i <= specs.NumberOfExtractedFactors; i++)
            {
                factor.Add("Factor " + i.ToString());
                factor_index.Add(i);
            }
            dlg.LoadVarList(factor.ToArray(), factor_index.ToArray(), initial_variable, true);
            dlg.ShowDialog();
            if (dlg.m_OK)
            {
                specs.XFactor3D = dlg.GetFirstListSelection();
                specs.YFactor3D = dlg.GetSecondListSelection();
                specs.ZFactor3D = dlg.GetThirdListSelection();
            }
            else
                specs.PlotOfLoadings3D = false;
        }

        /// <summary>
        /// Chooses which input variables are saved alongside the factor scores. Whatever the
        /// outcome, SaveFactorScores ends up true. A cancelled picker stores an empty string, and
        /// ExecuteModelBase then sets no ResultsVariables before requesting the saved scores.
        /// </summary>
        public void Parameters_event_SelectInputVariablesWithFactorScores(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning);
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int numVars = input_structure.NumberOfVariables;
            // The picker starts from FirstVariableString, not from the stored
            // InputVariablesToSaveWithFactorScores. It offers every input variable: a null
            // candidate list and all variable types.
            object selectedVariables = specs.FirstVariableString;
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                              1,
                                              (int)window_handle,
                                              FLAGFOR_VARIABLE_DIALOG,
                                              null,
                                              Resource.IDFACTORANALYSISINPUTVARIABLESTITLE,
                                              Resource.IDFACTORANALYSISINPUTVARIABLESMESSAGE,
                                              (int)VariableListLimits.None,
                                              (int)VariableDialogTypes.vdtAll,
                                              numVars,
                                              ref selectedVariables))
            {
                // ExecuteModelBase assigns this stored value to ResultsVariables unchanged, so it
                // is kept here in macro-string form.
                specs.InputVariablesToSaveWithFactorScores = MacroStringFromString(selectedVariables as String);
            }
            else
                specs.InputVariablesToSaveWithFactorScores = String.Empty;
            specs.SaveFactorScores = true;
        }

        /// <summary>
        /// Selects two variable lists, horizontal and vertical, for 2D scatterplots from the
        /// analysis variables and stores them in the third and fourth variable strings.
        /// ExecuteModelBase later joins them as "A | B".
        /// </summary>
        public void Parameters_event_Select2DScatterplotsVariables(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            object listAs = specs.ThirdVariableString;
            object listBs = specs.FourthVariableString;
            int[] firstVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
            int numVars = firstVariables.Length;

            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // VarSelDialog2 shows both lists in one dialog, numeric variables only, each bounded
            // by the count of analysis variables. Each list comes back through its own ref
            // argument.
            if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1,
                                               (Int32)window_handle,
                                               FLAGFOR_VARIABLE_DIALOG, true,
                                               firstVariables,
                                               Resource.ID_SELECTTWOVARLISTSTITLE,
                                               Resource.ID_HORIZONTALVARIABLELIST,
                                               (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                               ref listAs,
                                               Resource.ID_VERTICAL_VARIABLELIST,
                                               (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                               ref listBs))
            {
                // On cancel both stored lists keep their previous values and only the plot flag is
                // cleared.
                specs.TwoDScatterplots = false;
                return;
            }

            specs.ThirdVariableString = listAs as String;
            specs.FourthVariableString = listBs as String;
            specs.TwoDScatterplots = true;
        }

        /// <summary>
        /// Selects three variable lists for 3D scatterplots. The picker returns index arrays, which
        /// are turned into variable names against the current input structure before storing.
        /// ExecuteModelBase turns those names back into macro strings.
        /// </summary>
        public void Parameters_event_Select3DScatterplotsVariables(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            object listAs = null;
            object listBs = null;
            object listCs = null;
            listAs = specs.ThreeDScatFirstVariableList;
            listBs = specs.ThreeDScatSecondVariableList;
            listCs = specs.ThreeDScatThirdVariableList;
            int[] firstVariables;

            // Here a FirstVariableString that cannot be parsed is caught and reported with its
            // message, and the handler ends with ThreeDScatterplots unchanged.
            try
            {
                firstVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                return;
            }
            int numVars = firstVariables.Length;
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // The flag argument here is the literal 1 rather than FLAGFOR_VARIABLE_DIALOG, and
            // false is passed where the two-list pickers pass true.
            if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1,
                                              (Int32)window_handle,
                                              1,
                                              false,
                                              firstVariables,
                                              Resource.ID_3DSCATTERPLOTSTITLE,
                                              Resource.ID_FIRSTVARIABLE,
                                              (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                              ref listAs,
                                              Resource.ID_SECONDVARIABLE,
                                              (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                              ref listBs,
                                              Resource.ID_THIRDVARIABLE,
                                              (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                              ref listCs))
            {
                specs.ThreeDScatterplots = false;
                return;
            }
            // Each ref result is converted to an int array of indexes and then to names, and the
            // name lists replace the values that were passed in.
            int[] firstVarIndexList = SupportFunctions.ConvertToArray<int>(listAs);
            int[] secondVarIndexList = SupportFunctions.ConvertToArray<int>(listBs);
            int[] thirdVarIndexList = SupportFunctions.ConvertToArray<int>(listCs);

            specs.ThreeDScatFirstVariableList = VariableIndexesToVariableNames(firstVarIndexList, input_structure);
            specs.ThreeDScatSecondVariableList = VariableIndexesToVariableNames(secondVarIndexList, input_structure);
            specs.ThreeDScatThirdVariableList = VariableIndexesToVariableNames(thirdVarIndexList, input_structure);

            specs.ThreeDScatterplots = true;
        }

        /// <summary>
        /// Same three-list flow as the 3D scatterplot handler, writing the surface-plot lists and
        /// the Surfaceplots flag instead.
        /// </summary>
        public void Parameters_event_SelectSurfaceplotVariables(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            object listAs = null;
            object listBs = null;
            object listCs = null;
            listAs = specs.SurfaceplotFirstVariableList;
            listBs = specs.SurfaceplotSecondVariableList;
            listCs = specs.SurfaceplotThirdVariableList;
            int[] firstVariables;
            try
            {
                firstVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                return;
            }
            int numVars = firstVariables.Length;
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1,
                                              (Int32)window_handle,
                                              1,
                                              false,
                                              firstVariables,
                                              Resource.ID_SURFACEPLOTTITLE,
                                              Resource.ID_FIRSTVARIABLE,
                                              (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                              ref listAs,
                                              Resource.ID_SECONDVARIABLE,
                                              (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                              ref listBs,
                                              Resource.ID_THIRDVARIABLE,
                                              (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                              ref listCs))
            {
                specs.Surfaceplots = false;
                return;
            }
            int[] firstVarIndexList = SupportFunctions.ConvertToArray<int>(listAs);
            int[] secondVarIndexList = SupportFunctions.ConvertToArray<int>(listBs);
            int[] thirdVarIndexList = SupportFunctions.ConvertToArray<int>(listCs);

            specs.SurfaceplotFirstVariableList = VariableIndexesToVariableNames(firstVarIndexList, input_structure);
            specs.SurfaceplotSecondVariableList = VariableIndexesToVariableNames(secondVarIndexList, input_structure);
            specs.SurfaceplotThirdVariableList = VariableIndexesToVariableNames(thirdVarIndexList, input_structure);
            specs.Surfaceplots = true;
        }

        /// <summary>
        /// Picks histogram variables from the analysis variables into FifthVariableString.
        /// Histograms is set to true on confirm and false on cancel, and on cancel the string keeps
        /// its old value.
        /// </summary>
        public void Parameters_event_SelectHistogramsVariables(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            object selectedVariables = specs.FifthVariableString;
            // Unlike the 3D handlers, a parse failure in VariablesStringToIntegerArray is not
            // caught here, so it propagates to the caller.
            int[] firstVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
            int numVars = firstVariables.Length;
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                              1,
                                              (int)window_handle,
                                              FLAGFOR_VARIABLE_DIALOG,
                                              firstVariables,
                                              Resource.ID_VARIABLESELECTION_TITLE,
                                              Resource.ID_FIRSTVARIABLE,
                                              (int)VariableListLimits.None,
                                              (int)VariableDialogTypes.vdtNumeric,
                                              numVars,
                                              ref selectedVariables))
            {
                specs.FifthVariableString = selectedVariables as String;
                specs.Histograms = true;
            }
            else
                specs.Histograms = false;
        }

        /// <summary>
        /// Two-step flow: first the box-whisker type dialog, bound to specs, then the variable
        /// picker, which opens only if that dialog's settings were saved.
        /// </summary>
        public void Parameters_event_SelectBoxWhiskerPlotVariables(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            bool visWarning = false;
            // The structure is fetched only to confirm that it exists; this handler needs no
            // InputSpreadsheet object afterwards.
            if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            Window window = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr window_handle = new WindowInteropHelper(window).Handle;
            // Saved before the dialog opens because the dialog gets specs as its DataContext. When
            // SaveSettings is false, the type is set back to this value if it differs.
            BoxWhisker currentBoxWhiskerType = specs.BoxWhiskerType;
            var BoxDlg = new AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables.BoxWhiskerTypeDialog() { DataContext = specs, Owner = window };
            BoxDlg.ShowDialog();
            if (!BoxDlg.SaveSettings)
            {
                if (specs.BoxWhiskerType != currentBoxWhiskerType)
                {
                    specs.BoxWhiskerType = currentBoxWhiskerType;
                }
            }
            else
            {
                // The picker flow matches the histogram handler but writes SixthVariableString and
                // BoxAndWhisker. The chosen box type stays even if this picker is cancelled.
                object selectedVariables = specs.SixthVariableString;
                int[] firstVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
                int numVars = firstVariables.Length;
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                                      1,
                                      (int)window_handle,
                                      FLAGFOR_VARIABLE_DIALOG,
                                      firstVariables,
                                      Resource.ID_VARIABLESELECTION_TITLE,
                                      Resource.ID_FIRSTVARIABLE,
                                      (int)VariableListLimits.None,
                                      (int)VariableDialogTypes.vdtNumeric,
                                      numVars,
                                      ref selectedVariables))
                {
                    specs.SixthVariableString = selectedVariables as String;
                    specs.BoxAndWhisker = true;
                }
                else
                    specs.BoxAndWhisker = false;
            }
        }

        /// <summary>
        /// Picks variables for normal probability plots. The returned indexes are stored as names
        /// in NormalProbabilityPlotVariableList, and NormalProbPlot follows the picker's result.
        /// </summary>
        public void Parameters_event_NormalProbabilityPlotVariables(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool warn = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out warn) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            object listAs = specs.NormalProbabilityPlotVariableList;
            int[] firstVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
            int num_first_vars = firstVariables.Length;
            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

            if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1,
                                                  (Int32)window_handle,
                                                  FLAGFOR_VARIABLE_DIALOG,
                                                  firstVariables,
                                                  Resource.ID_VARIABLESELECTION_TITLE,
                                                  Resource.ID_FIRSTVARIABLE,
                                                  (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, num_first_vars,
                                                  ref listAs))
            {
                specs.NormalProbPlot = false;
                return;
            }
            int[] varIndexes = SupportFunctions.ConvertToArray<int>(listAs);
            specs.NormalProbabilityPlotVariableList = VariableIndexesToVariableNames(varIndexes, input_structure);
            specs.NormalProbPlot = true;
        }

        /// <summary>
        /// Two-list picker for 3D histograms and bivariate distributions. Both index lists are
        /// turned into names, and ExecuteModelBase later joins them as "A | B".
        /// </summary>
        public void Parameters_event_SelectThreeDHistogramsAndBivariateDistributionsVariables(object sender, System.EventArgs e)
        {
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs specs = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs)((ViewModelEventArgs)e).Parameters;
            bool visWarning = false;
            InputSpreadsheet input_structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out visWarning) as global::STATISTICA.InputSpreadsheet;
            if (input_structure == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            object listAs = specs.ThreeDHistogramsAndBivariateDistributionsFirstVariableList;
            object listBs = specs.ThreeDHistogramsAndBivariateDistributionsSecondVariableList;
            int[] firstVariables = VariablesStringToIntegerArray(specs.FirstVariableString);
            int numVars = firstVariables.Length;

            IntPtr window_handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1,
                                               (Int32)window_handle,
                                               FLAGFOR_VARIABLE_DIALOG, true,
                                               firstVariables,
                                               Resource.ID_SELECTTWOVARLISTSTITLE,
                                               Resource.ID_HORIZONTALVARIABLELIST,
                                               (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                               ref listAs,
                                               Resource.ID_VERTICAL_VARIABLELIST,
                                               (Int32)VariableListLimits.None, (Int32)VariableDialogTypes.vdtNumeric, numVars,
                                               ref listBs))
            {
                specs.ThreeDHistogramsAndBivariateDistributions = false;
                return;
            }
            int[] firstVarIndexList = SupportFunctions.ConvertToArray<int>(listAs);
            int[] secondVarIndexList = SupportFunctions.ConvertToArray<int>(listBs);

            specs.ThreeDHistogramsAndBivariateDistributionsFirstVariableList = VariableIndexesToVariableNames(firstVarIndexList, input_structure);
            specs.ThreeDHistogramsAndBivariateDistributionsSecondVariableList = VariableIndexesToVariableNames(secondVarIndexList, input_structure);

            specs.ThreeDHistogramsAndBivariateDistributions = true;
        }

        /// <summary>
        /// Runs the analysis up to factor extraction with the given specs only to learn how many
        /// factors result. The count is stored in vParameters.NumberOfExtractedFactors and bounds
        /// the 2D and 3D factor pickers; no result documents are collected.
        /// </summary>
        public void CreateAnalysisToExtractFactors(AlreRen.DataMinerNodes.ViewModel.FactorAnalysisSpecs vParameters)
        {
            if (vParameters == null ||
                DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            _Application app = ThisNodePtr.Application;
            InputDescriptor inputdata = null;
            bool visWarning = false;
            // An exception while reading the input is swallowed and treated like a missing input,
            // so both cases end in the same error message below.
            try
            {
                inputdata = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out visWarning);
            }
            catch
            {
                inputdata = null;
            }
            if (inputdata != null)
            {
                // scFactorAnalysis is the analysis identifier used for factor analysis here and in
                // ExecuteModelBase. The two must stay in step.
                Analysis mAnalysis = app.Analysis(AnalysisIdentifier.scFactorAnalysis, inputdata);
                dynamic mStartupDlg = mAnalysis.Dialog;
                string vars = string.Empty;
                // A null FirstVariableString becomes an empty string. With no variables the whole
                // run is skipped and NumberOfExtractedFactors is left unchanged.
                if (vParameters.FirstVariableString != null)
                {
                    vars = vParameters.FirstVariableString;
                }
                try
                {
                    if (vars != string.Empty)
                    {
                        // Case weights and selection conditions are applied only when the specs
                        // are linked to a ViewModelMainBase parameters object; otherwise neither
                        // is set here.
                        if (vParameters.ModelInterface != null && vParameters.ModelInterface.ParametersObject != null && vParameters.ParametersObject is ViewModelMainBase)
                        {
                            CaseWeight(mAnalysis, DataMinerHelper, ThisNodePtr, inputdata, (vParameters.ParametersObject as ViewModelMainBase).WeightVariable, vParameters.UsePreviousVariableSelection);
                            SelectionConditions(mAnalysis, DataMinerHelper, ThisNodePtr, inputdata, (vParameters.ParametersObject as ViewModelMainBase).SelectionConditions, vParameters.UsePreviousVariableSelection);
                        }
                        // If the analysis rejects the variable list, the factor count is reset to
                        // 0 and the method returns; the finally block still runs.
                        try
                        {
                            mStartupDlg.Variables = vars;
                        }
                        catch
                        {
                            vParameters.NumberOfExtractedFactors = 0;
                            return;
                        }
                        // first or set of popoup which are based on InputFile
                        switch (vParameters.InputFileType)
                        {
                            // An MDDeletion value outside the three handled cases throws a
                            // COMException. It is not caught here and leaves the method through
                            // the finally block.
                            case FactorAnalysisInputFileType.scRawData:
                                mStartupDlg.InputFile = FacInputFile.incRawFile;  // 0
                                // second or set of popup which will be enabled if raw data selected from above
                                switch (vParameters.MDDeletion)
                                {
                                    case FactorMDDeletion.Casewise:
                                        // Each missing-data option is switched on by writing 1,
                                        // and only the chosen one is written.
                                        mStartupDlg.CasewiseDeletionOfMD = 1;
                                        break;
                                    case FactorMDDeletion.Pairwise:
                                        mStartupDlg.PairwiseDeletionOfMD = 1;
                                        break;
                                    case FactorMDDeletion.Meansubstitution:
                                        mStartupDlg.MeanSubstitutionOfMD = 1;
                                        break;
                                    default:
                                        throw new COMException(Resource.IDFACTORANALYSISINVALIDMDOPTIONSPECIFIED, ComExceptionCodes.E_FAIL);
                                }
                                break;
                            // Setting correlation-matrix input can fail, in which case the count
                            // is reset to 0 and the method returns. Any other InputFileType
                            // matches no case and leaves the input type as the analysis set it.
                            case FactorAnalysisInputFileType.scCorrelationMatrix:
                                try
                                {
                                    mStartupDlg.InputFile = FacInputFile.incCorrelations;  // 1
                                }
                                catch
                                {
                                    vParameters.NumberOfExtractedFactors = 0;
                                    return;
                                }
                                break;
                        }
                        // The first Run moves the analysis from the startup dialog to the
                        // extraction dialog, so Dialog is read again afterwards.
                        mAnalysis.Run();
                        dynamic mFacExtractionDlg = mAnalysis.Dialog;
                        // The factor count and minimum eigenvalue are both sent whatever
                        // extraction method follows.
                        mFacExtractionDlg.NumberOfFactors = vParameters.NumberOfFactors;
                        mFacExtractionDlg.MinimumEigenvalue = vParameters.MinimumEigenvalue;
                        switch (vParameters.FEMethod)
                        {
                            // starting from 1, as default is already checked, otherwise it was causing issues
                            case FactorExtractionMethod.PrincipalComponents:
                                mFacExtractionDlg.PrincipalComponents = 1;
                                break;
                            case FactorExtractionMethod.CommunalitiesEqualsMultipleRSquare:
                                mFacExtractionDlg.CommunalitiesEqualsMultipleRSquare = 1;
                                break;
                            case FactorExtractionMethod.IteratedCommunalitiesMINRES:
                                mFacExtractionDlg.IteratedCommunalitiesMINRES = 1;
                                break;
                            case FactorExtractionMethod.MaximumLikelihoodFactors:
                                mFacExtractionDlg.MaximumLikelihoodFactors = 1;
                                break;
                            // Only the centroid and principal-axis methods also receive the
                            // communality-change and iteration settings.
                            case FactorExtractionMethod.CentroidMethod:
                                mFacExtractionDlg.CentroidMethod = 1;
                                mFacExtractionDlg.MinimumChangeInCommunality = vParameters.MinimumChangeInCommunality;
                                mFacExtractionDlg.MaxNumberOfIterations = vParameters.MaxNumberOfIterations;
                                break;
                            case FactorExtractionMethod.PrincipalAxisMethod:
                                mFacExtractionDlg.PrincipalAxisMethod = 1;
                                mFacExtractionDlg.MinimumChangeInCommunality = vParameters.MinimumChangeInCommunality;
                                mFacExtractionDlg.MaxNumberOfIterations = vParameters.MaxNumberOfIterations;
                                break;
                        }
                        // The second Run performs the extraction, and the native factor count is
                        // read right after it.
                        mAnalysis.Run();
                        //run to get the dialog, and fetch results number of factors and set the same in StatFactorAnalysisSpecs
                        dynamic mResultsDlg = mAnalysis.Dialog;
                        vParameters.NumberOfExtractedFactors = NumberOfExtractedFactors();
                    }
                }
                finally
                {
                    // KeepAlive holds the analysis reachable to this point. The forced collection
                    // and finalizer wait then release the COM wrappers created for the dialogs
                    // before the method returns. This runs on the early returns and on a thrown
                    // COMException too.
                    GC.KeepAlive(mAnalysis);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            else
            {
                // Reached when reading the input failed or returned null.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

        }

        /// <summary>
        /// Edits a copy of the parameters, so a cancelled dialog leaves the node unchanged. On OK
        /// the dialog's DataContext replaces Parameters and both out flags report a change.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Without stored parameters a fresh default model is edited; otherwise the dialog
            // edits a copy made by CreateCopy.
            AlreRen.DataMinerNodes.ViewModel.FactorAnalysis parameters = new AlreRen.DataMinerNodes.ViewModel.FactorAnalysis();
            if (Parameters != null)
            {
                parameters = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysis)Parameters.CreateCopy();
            }

            // Called on the copy before the dialog is created, with this model as the argument.
            parameters.WireCommands(this);

            Module_FactorAnalysis dlg = new Module_FactorAnalysis();
            dlg.DataContext = parameters;
            // ShowDialog returns a nullable bool. Only an explicit true counts as OK; null or
            // false leaves both flags false.
            bool? res = dlg.ShowDialog(HWNDParent, this);
            if (res.HasValue && res.Value)
            {
                // The result is read back from DataContext and cast, so whatever object the dialog
                // holds there at close becomes the node's parameters.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.FactorAnalysis)dlg.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Replays the stored settings through the analysis and collects the selected documents
        /// into pResultsDocs. The document matching OutputDocumentType is also turned into
        /// ppOutputData for downstream nodes. Invalid settings, zero extracted factors and an empty
        /// variable selection are raised as COMException.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Any array passes this check, since every array type derives from System.Array. A
            // null or non-array argument returns with no output and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor inputdata = null;
            // Only a one-element array supplies the input, read at its lower bound so a
            // non-zero-based array also works. For any other length inputdata stays null and is
            // passed to Analysis as is.
            if (((Array)inputDescriptorArray).Length == 1)
                inputdata = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            // The analysis is created before the variable check, so an empty selection still
            // builds it and reaches the cleanup and error at the end.
            Analysis mAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.scFactorAnalysis, inputdata);
            dynamic mStartupDlg = mAnalysis.Dialog;
            string vars = "";
            string error_msg = "";
            if (Parameters.Specifications.FirstVariableString != null)
            {
                vars = Parameters.Specifications.FirstVariableString;
            }
            // An empty selection does not throw at once; the message is kept until after the GC
            // cleanup at the end.
            if (vars == "")
            {
                error_msg = ErrorMessages.VARIABLES_NOT_SELECTED;
            }
            else
            {
                // Case weight and selection conditions are set before the variables are assigned,
                // in the same order as in CreateAnalysisToExtractFactors.
                CaseWeight(mAnalysis, DataMiner, pThisNode, inputdata, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(mAnalysis, DataMiner, pThisNode, inputdata, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
                mStartupDlg.Variables = vars; // set input variables
                // first or set of popoup which are based on InputFile
                switch (Parameters.Specifications.InputFileType)
                {
                    case FactorAnalysisInputFileType.scRawData:
                        mStartupDlg.InputFile = FacInputFile.incRawFile;  // 0
                        // second or set of popup which will be enabled if raw data selected from above
                        switch (Parameters.Specifications.MDDeletion)
                        {
                            case FactorMDDeletion.Casewise:
                                mStartupDlg.CasewiseDeletionOfMD = 1;
                                break;
                            case FactorMDDeletion.Pairwise:
                                mStartupDlg.PairwiseDeletionOfMD = 1;
                                break;
                            case FactorMDDeletion.Meansubstitution:
                                mStartupDlg.MeanSubstitutionOfMD = 1;
                                break;
                            default:
                                throw new COMException(Resource.IDFACTORANALYSISINVALIDMDOPTIONSPECIFIED, ComExceptionCodes.E_FAIL);
                        }
                        break;
                    case FactorAnalysisInputFileType.scCorrelationMatrix:
                        mStartupDlg.InputFile = FacInputFile.incCorrelations; // 1
                        break;
                    // Unlike CreateAnalysisToExtractFactors, an unrecognised input type throws
                    // here instead of being skipped.
                    default:
                        throw new COMException(Resource.IDFACTORANALYSISINVALIDINPUTFILESPECIFIED, ComExceptionCodes.E_FAIL);
                }
                // Each Run moves the analysis to its next dialog, so Dialog is read again after
                // it.
                mAnalysis.Run();
                dynamic mFacExtractionDlg = mAnalysis.Dialog;
                mFacExtractionDlg.NumberOfFactors = Parameters.Specifications.NumberOfFactors;
                mFacExtractionDlg.MinimumEigenvalue = Parameters.Specifications.MinimumEigenvalue;
                switch (Parameters.Specifications.FEMethod)
                {
                    // starting from 1, as default is already checked, otherwise it was causing issues
                    case FactorExtractionMethod.PrincipalComponents:
                        mFacExtractionDlg.PrincipalComponents = 1;
                        break;
                    case FactorExtractionMethod.CommunalitiesEqualsMultipleRSquare:
                        mFacExtractionDlg.CommunalitiesEqualsMultipleRSquare = 1;
                        break;
                    case FactorExtractionMethod.IteratedCommunalitiesMINRES:
                        mFacExtractionDlg.IteratedCommunalitiesMINRES = 1;
                        break;
                    case FactorExtractionMethod.MaximumLikelihoodFactors:
                        mFacExtractionDlg.MaximumLikelihoodFactors = 1;
                        break;
                    case FactorExtractionMethod.CentroidMethod:
                        mFacExtractionDlg.CentroidMethod = 1;
                        mFacExtractionDlg.MinimumChangeInCommunality = Parameters.Specifications.MinimumChangeInCommunality;
                        mFacExtractionDlg.MaxNumberOfIterations = Parameters.Specifications.MaxNumberOfIterations;
                        break;
                    case FactorExtractionMethod.PrincipalAxisMethod:
                        mFacExtractionDlg.PrincipalAxisMethod = 1;
                        mFacExtractionDlg.MinimumChangeInCommunality = Parameters.Specifications.MinimumChangeInCommunality;
                        mFacExtractionDlg.MaxNumberOfIterations = Parameters.Specifications.MaxNumberOfIterations;
                        break;
                    // An extraction method outside the six handled values throws with a fixed
                    // message rather than a resource string.
                    default:
                        throw new COMException("Please choose a valid Factor Extraction method.", ComExceptionCodes.E_FAIL);
                }
                mAnalysis.Run();
                dynamic mResultsDlg = mAnalysis.Dialog;
                // The count is refreshed from the native export on every execution, overwriting
                // the value stored while editing. The 2D and 3D plot blocks below use this fresh
                // count.
                Parameters.Specifications.NumberOfExtractedFactors = NumberOfExtractedFactors();
                // Zero extracted factors ends the run with a COMException before any document is
                // added.
                if (Parameters.Specifications.NumberOfExtractedFactors == 0)
                {
                    throw new COMException(Resource.IDFACTORANALYSISNOFACTOREXTRACTED, ComExceptionCodes.E_FAIL);
                }
                // The loading highlight threshold is fixed at 0.7, while the residual threshold
                // comes from the specs.
                mResultsDlg.HighlightLoadingsGreaterThan = 0.7;
                mResultsDlg.HighlightResidualsGreaterThan = Parameters.Specifications.HighlightResidualsGreaterThan;
                // Rotation is set only with more than one factor, and an unmatched rotation type
                // falls back to unrotated.
                if (Parameters.Specifications.NumberOfExtractedFactorGreaterThanOne)
                {
                    switch (Parameters.Specifications.FactorRotationType)
                    {
                        case FactorRotation.Unrotated:
                            mResultsDlg.FactorRotation = FacRotation.Unrotated;
                            break;
                        case FactorRotation.VARIMAX:
                            mResultsDlg.FactorRotation = FacRotation.Varimax;
                            break;
                        case FactorRotation.EquamaxS:
                            mResultsDlg.FactorRotation = FacRotation.Equamax;
                            break;
                        case FactorRotation.QUARTIMAX:
                            mResultsDlg.FactorRotation = FacRotation.Quartimax;
                            break;
                        case FactorRotation.PromaxWithKappa:
                            mResultsDlg.FactorRotation = FacRotation.PromaxWithKappa;
                            break;
                        case FactorRotation.ObliqueWithDeltaClosedtoZeroCarroll:
                            mResultsDlg.FactorRotation = FacRotation.ObliqueWithDeltaClosedtoZeroCarroll;
                            break;
                        case FactorRotation.ObliqueWithGamma0OrthProcrustes:
                            mResultsDlg.FactorRotation = FacRotation.ObliqueWithGamma0OrthProcrustes;
                            break;
                        case FactorRotation.ObliqueWithDeltasClosedtoOneORTHOBLIQUE:
                            mResultsDlg.FactorRotation = FacRotation.ObliqueWithDeltasClosedToOneORTHOBLIQUE;
                            break;
                        case FactorRotation.ObliqueWithKappaJennrich:
                            mResultsDlg.FactorRotation = FacRotation.ObliqueWithKappaJennrich;
                            break;
                        default:
                            mResultsDlg.FactorRotation = FacRotation.Unrotated;
                            break;
                    }
                }
                // Pattern for each table below: the document is fetched if it is shown or chosen
                // as the downstream output. It becomes ppOutputData only when OutputDocumentType
                // matches, and it joins pResultsDocs only when its own flag is on. Each block
                // tests a different output type, and if none matches, ppOutputData stays null.
                if (Parameters.Specifications.FactorLoadings || Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scSummaryFactorLoadings)
                {
                    object document = mResultsDlg.FactorLoadings;
                    if (Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scSummaryFactorLoadings)
                    {
                        ppOutputData = GenerateDownstreamDoc(document);
                    }
                    if (Parameters.Specifications.FactorLoadings)
                    {
                        pResultsDocs.Add(document);
                    }
                    // Only the local reference is cleared; a document added to pResultsDocs stays
                    // referenced there.
                    document = null;
                }
                if (Parameters.Specifications.Eigenvalues || Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scEigenvalues)
                {
                    object document = mResultsDlg.Eigenvalues;
                    if (Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scEigenvalues)
                    {
                        ppOutputData = GenerateDownstreamDoc(document);
                    }
                    if (Parameters.Specifications.Eigenvalues)
                    {
                        pResultsDocs.Add(document);
                    }
                    document = null;
                }
                if (Parameters.Specifications.Communalities || Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scCommunalities)
                {
                    object document = mResultsDlg.Communalities;
                    if (Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scCommunalities)
                    {
                        ppOutputData = GenerateDownstreamDoc(document);
                    }
                    if (Parameters.Specifications.Communalities)
                    {
                        pResultsDocs.Add(document);
                    }
                    document = null;
                }
                // The scree plot needs more than one extracted factor as well as its flag.
                if (Parameters.Specifications.Screeplot && Parameters.Specifications.NumberOfExtractedFactorGreaterThanOne)
                {
                    pResultsDocs.Add(mResultsDlg.ScreePlot);
                }
                // The goodness-of-fit test needs both its enable flag and its own option.
                if (Parameters.Specifications.EnableGoodnessOfFitTest && Parameters.Specifications.GoodnessOfFitTest)
                {
                    pResultsDocs.Add(mResultsDlg.GoodnessOfFitTest);
                }
                if (Parameters.Specifications.ReproducedAndResidualCorrelations || Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scReproducedAndResidualCorres)
                {
                    object document = mResultsDlg.ReproducedAndResidualCorrelations;
                    if (Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scReproducedAndResidualCorres)
                    {
                        ppOutputData = GenerateDownstreamDoc(document);
                    }
                    if (Parameters.Specifications.ReproducedAndResidualCorrelations)
                    {
                        pResultsDocs.Add(document);
                    }
                    document = null;
                }
                // With exactly two factors no selection is sent and the plot is taken as the
                // dialog holds it. With more, ResultsSelection names the two chosen factors; for
                // example, XFactor2D = 1 and YFactor2D = 3 give "1 | 3".
                if (Parameters.Specifications.PlotOfLoadings2D && Parameters.Specifications.NumberOfExtractedFactorGreaterThanOne)
                {
                    if (Parameters.Specifications.NumberOfExtractedFactors > 2)
                    {
                        mResultsDlg.ResultsSelection = Parameters.Specifications.XFactor2D.ToString() + " | " + Parameters.Specifications.YFactor2D.ToString();
                        // ResultsSelectionOption is assigned the string "0", not a number.
                        mResultsDlg.ResultsSelectionOption = 0.ToString();
                    }
                    pResultsDocs.Add(mResultsDlg.PlotOfLoadings2D);
                }
                // The 3D plot needs more than two factors, and a selection is sent only with more
                // than three; for example, factors 2, 1 and 4 give "2 | 1 | 4".
                if (Parameters.Specifications.PlotOfLoadings3D && Parameters.Specifications.NumberOfExtractedFactorGreaterThanTwo)
                {
                    if (Parameters.Specifications.NumberOfExtractedFactors > 3)
                    {

                        mResultsDlg.ResultsSelection = Parameters.Specifications.XFactor3D.ToString() + " | " +
                            Parameters.Specifications.YFactor3D.ToString() + " | " + Parameters.Specifications.ZFactor3D.ToString();
                        mResultsDlg.ResultsSelectionOption = 0.ToString();
                    }
                    pResultsDocs.Add(mResultsDlg.PlotOfLoadings3D);
                }
                if (Parameters.Specifications.HierarchicalAnalysisOfObliqueFactors && Parameters.Specifications.NumberOfExtractedFactorGreaterThanOne)
                {
                    pResultsDocs.Add(mResultsDlg.HierarchicalAnalysisOfObliqueFactors);
                }
                if (Parameters.Specifications.FactorScoreCoefficients || Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scFactorScoreCoefficients)
                {
                    object document = mResultsDlg.FactorScoreCoefficients;
                    if (Parameters.OutputDocumentType == FactorAnalysisOutputDocumentTypes.scFactorScoreCoefficients)
                    {
                        ppOutputData = GenerateDownstreamDoc(document);
                    }
                    if (Parameters.Specifications.FactorScoreCoefficients)
                    {
                        pResultsDocs.Add(document);
                    }
                    document = null;
                }
                // Factor scores are offered only for raw-data input. A saved-scores request first
                // sets ResultsVariables when input variables were chosen to go with the scores.
                if (Parameters.Specifications.IsInputdataRawFile)
                {
                    if (Parameters.Specifications.FactorScores)
                    {
                        pResultsDocs.Add(mResultsDlg.FactorScores);
                    }
                    if (Parameters.Specifications.SaveFactorScores)
                    {
                        if (!String.IsNullOrEmpty(Parameters.Specifications.InputVariablesToSaveWithFactorScores))
                        {
                            mResultsDlg.ResultsVariables = Parameters.Specifications.InputVariablesToSaveWithFactorScores;
                        }
                        pResultsDocs.Add(mResultsDlg.SaveFactorScores);
                    }
                }

                // Switches the analysis to the descriptive statistics dialog. Every results-dialog
                // output is requested above this line; afterwards only the dialog read again from
                // Dialog is used.
                mResultsDlg.ReviewDescriptiveStatistics();
                dynamic mDescriptiveStatsDlg = mAnalysis.Dialog;
                if (Parameters.Specifications.MeansAndSD)
                {
                    pResultsDocs.Add(mDescriptiveStatsDlg.MeansAndStandardDeviations);
                }
                if (Parameters.Specifications.Correlations)
                {
                    pResultsDocs.Add(mDescriptiveStatsDlg.Correlations);
                }
                if (Parameters.Specifications.Covariances)
                {
                    pResultsDocs.Add(mDescriptiveStatsDlg.Covariances);
                }
                if (Parameters.Specifications.CorrelationMatrix)
                {
                    // The CorrelationMatrix option maps to the SaveCorrelations output of the
                    // descriptive dialog.
                    pResultsDocs.Add(mDescriptiveStatsDlg.SaveCorrelations);
                }
                // Each plot below sets ResultsVariables and then adds its document at once, so
                // each assignment applies only to the plot that follows it. A plot is skipped when
                // its flag is off or any of its variable lists is null.
                if (Parameters.Specifications.IsInputdataRawFile)
                {
                    if (Parameters.Specifications.ScatterplotMatrix && Parameters.Specifications.SecondVariableList != null)
                    {
                        // The stored variable names are turned into a macro string against the
                        // current input of pThisNode.
                        mDescriptiveStatsDlg.ResultsVariables = VariableNamesToMacroString(Parameters.Specifications.SecondVariableList, DataMiner, pThisNode);
                        pResultsDocs.Add(mDescriptiveStatsDlg.ScatterplotMatrix);
                    }
                    if (Parameters.Specifications.Histograms && Parameters.Specifications.FifthVariableList != null)
                    {
                        mDescriptiveStatsDlg.ResultsVariables = VariableNamesToMacroString(Parameters.Specifications.FifthVariableList, DataMiner, pThisNode);
                        pResultsDocs.Add(mDescriptiveStatsDlg.Histograms);
                    }
                    if (Parameters.Specifications.BoxAndWhisker && Parameters.Specifications.SixthVariableList != null)
                    {
                        mDescriptiveStatsDlg.ResultsVariables = VariableNamesToMacroString(Parameters.Specifications.SixthVariableList, DataMiner, pThisNode);
                        // The box-whisker type is passed as its integer enum value.
                        mDescriptiveStatsDlg.ResultsOption = (int)Parameters.Specifications.BoxWhiskerType;
                        pResultsDocs.Add(mDescriptiveStatsDlg.BoxWhiskerPlot);
                    }
                    if (Parameters.Specifications.NormalProbPlot && Parameters.Specifications.NormalProbabilityPlotVariableList != null)
                    {
                        mDescriptiveStatsDlg.ResultsVariables = VariableNamesToMacroString(Parameters.Specifications.NormalProbabilityPlotVariableList, DataMiner, pThisNode);
                        pResultsDocs.Add(mDescriptiveStatsDlg.NormalProbabilityPlots);
                    }
                    if (Parameters.Specifications.ThreeDHistogramsAndBivariateDistributions && Parameters.Specifications.ThreeDHistogramsAndBivariateDistributionsFirstVariableList != null
                        && Parameters.Specifications.ThreeDHistogramsAndBivariateDistributionsSecondVariableList != null)
                    {
                        string var1 = VariableNamesToMacroString(Parameters.Specifications.ThreeDHistogramsAndBivariateDistributionsFirstVariableList, DataMiner, pThisNode);
                        string var2 = VariableNamesToMacroString(Parameters.Specifications.ThreeDHistogramsAndBivariateDistributionsSecondVariableList, DataMiner, pThisNode);
                        // The two lists are joined with " | ", giving "A | B", where each side is
                        // a macro string that may name several variables.
                        string varStr = string.Format("{0} | {1}", var1, var2);
                        mDescriptiveStatsDlg.ResultsVariables = varStr;
                        pResultsDocs.Add(mDescriptiveStatsDlg.BivariateDistributionHistogram);
                    }
                    if (Parameters.Specifications.TwoDScatterplots && Parameters.Specifications.ThirdVariableList != null
                        && Parameters.Specifications.FourthVariableList != null)
                    {
                        string var1 = VariableNamesToMacroString(Parameters.Specifications.ThirdVariableList, DataMiner, pThisNode);
                        string var2 = VariableNamesToMacroString(Parameters.Specifications.FourthVariableList, DataMiner, pThisNode);
                        string varStr = string.Format("{0} | {1}", var1, var2);
                        mDescriptiveStatsDlg.ResultsVariables = varStr;
                        pResultsDocs.Add(mDescriptiveStatsDlg.Scatterplot2D);
                    }
                    if (Parameters.Specifications.ThreeDScatterplots && Parameters.Specifications.ThreeDScatFirstVariableList != null
                        && Parameters.Specifications.ThreeDScatSecondVariableList != null && Parameters.Specifications.ThreeDScatThirdVariableList != null)
                    {
                        string var1 = VariableNamesToMacroString(Parameters.Specifications.ThreeDScatFirstVariableList, DataMiner, pThisNode);
                        string var2 = VariableNamesToMacroString(Parameters.Specifications.ThreeDScatSecondVariableList, DataMiner, pThisNode);
                        string var3 = VariableNamesToMacroString(Parameters.Specifications.ThreeDScatThirdVariableList, DataMiner, pThisNode);
                        // The three lists are joined the same way, giving "A | B | C".
                        string varStr = string.Format("{0} | {1} | {2}", var1, var2, var3);
                        mDescriptiveStatsDlg.ResultsVariables = varStr;
                        pResultsDocs.Add(mDescriptiveStatsDlg.Scatterplot3D);
                    }
                    if (Parameters.Specifications.Surfaceplots && Parameters.Specifications.SurfaceplotFirstVariableList != null
                       && Parameters.Specifications.SurfaceplotSecondVariableList != null && Parameters.Specifications.SurfaceplotThirdVariableList != null)
                    {
                        string var1 = VariableNamesToMacroString(Parameters.Specifications.SurfaceplotFirstVariableList, DataMiner, pThisNode);
                        string var2 = VariableNamesToMacroString(Parameters.Specifications.SurfaceplotSecondVariableList, DataMiner, pThisNode);
                        string var3 = VariableNamesToMacroString(Parameters.Specifications.SurfaceplotThirdVariableList, DataMiner, pThisNode);
                        string varStr = string.Format("{0} | {1} | {2}", var1, var2, var3);
                        mDescriptiveStatsDlg.ResultsVariables = varStr;
                        pResultsDocs.Add(mDescriptiveStatsDlg.SurfacePlot);
                    }
                }
                // Pairwise descriptives sit outside the raw-data check and depend on their own
                // enable flag.
                if (Parameters.Specifications.EnablePairwiseDescriptives)
                {
                    if (Parameters.Specifications.PairwiseMeans)
                    {
                        pResultsDocs.Add(mDescriptiveStatsDlg.PairwiseMeans);
                    }
                    if (Parameters.Specifications.PairwiseStdDevs)
                    {
                        pResultsDocs.Add(mDescriptiveStatsDlg.PairwiseStandardDeviations);
                    }
                    if (Parameters.Specifications.PairwiseN)
                    {
                        pResultsDocs.Add(mDescriptiveStatsDlg.PairwiseN);
                    }
                }
            }
            // Runs after a normal execution and after an empty variable selection. It keeps the
            // analysis alive to this point, then forces collection and finalizers so released COM
            // wrappers are cleaned up before any error is raised.
            GC.KeepAlive(mAnalysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The deferred empty-selection error is raised only after that cleanup.
            if (error_msg != "")
            {
                throw new COMException(error_msg, ComExceptionCodes.E_FAIL);
            }
        }
    }
}
