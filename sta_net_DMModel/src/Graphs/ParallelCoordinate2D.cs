/*
 * Defines the DataMiner node that sets up and runs a parallel coordinate plot analysis. Edit works
 * on a copy of the stored parameters: it fills the variable list from the first input spreadsheet,
 * shows a WPF dialog, and adopts the copy only when the dialog returns true. While that dialog is
 * open, event_SelectVariables opens the native variable-selection dialog. For each chosen variable
 * it then rebuilds eight parallel lists of spec-limit and target column numbers and values,
 * keeping entries already configured and detecting the rest from companion column names and the
 * observed data range. ExecuteModelBase creates the analysis from the single input descriptor,
 * copies every stored setting onto it, and adds its graphs to the results documents.
 * GetInputSpreadsheet is shared by all dialog paths and yields null when no input is available.
 */
using System;
using System.Collections.Generic;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using Newtonsoft.Json.Linq;

#pragma warning disable 618

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The node is exposed to COM under this fixed GUID, and the CLSID property returns the same
    /// value in braces, so the two must be changed together.
    /// </summary>
    [Guid("c9e2a546-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ParallelCoordinate2D : GraphsModelBase, IModelUnitTesting,
                            IDMNode, IParallelCoordinate2DModel
    {
        /// <summary>
        /// Passed to Application.Analysis in ExecuteModelBase after a cast to AnalysisIdentifier;
        /// the returned dialog is then cast to ParallelCoordinatePlot, so this id must create that
        /// kind of analysis or the cast throws.
        /// </summary>
        private const int ParallelCoordinatePlotAnalysisId = 11039;

        #region Properties

        /// <summary>
        /// Typed view over the base class's _Parameters field; the getter uses a direct cast, so it
        /// throws InvalidCastException if _Parameters holds some other view-model type.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.ParallelCoordinate2D Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.ParallelCoordinate2D)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a new default instance on every read, of the same concrete type that Parameters
        /// casts to.
        /// </summary>
        public override ViewModelMainBase NewParameters => new AlreRen.DataMinerNodes.ViewModel.ParallelCoordinate2D();

        #endregion

        #region (from STATISTICADataMiner.dll) - Interface to STATISTICA's DataMiner ...

        /// <summary>
        /// Reports to the DataMiner host that this node belongs in the analysis placement.
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;

        public string CLSID => "{c9e2a546-3d45-11d4-9ff4-00c04fa0d540}";

        #endregion

        #region SetSpreadsheetVariables support methods
        // methods to help with variables and variable selection dialog
        InputSpreadsheet GetInputSpreadsheet(int inputSpreadsheetIndex = 1)
        {
            // Returns null instead of throwing when the helper, the node pointer or any input data
            // source is missing, so every caller must check for null.
            if (DataMinerHelper == null || ThisNodePtr == null || DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
                return null;

            // The retry flag returned by GetInputDatasetStructure2 is not acted on; the default
            // index 1 asks for the first input data source.
            bool tryAgainWithBestValidFields;
            return DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, inputSpreadsheetIndex, out tryAgainWithBestValidFields);
        }

        /// <summary>
        /// Rebuilds AllVariables as a placeholder entry followed by every spreadsheet variable, so
        /// list position n holds spreadsheet column n; with no spreadsheet the existing list is
        /// left as it is.
        /// </summary>
        void SetAllVariables(ParallelCoordinate2DSpecifications parameters)
        {
            var spread = GetInputSpreadsheet();
            if (spread == null)
                return;

            var number = spread.NumberOfVariables;

            // build all variable list
            parameters.AllVariables.Clear();
            parameters.AllVariables.Add("--Select--");
            for (var n = 1; n <= number; n++)
                parameters.AllVariables.Add(spread[n]);

            // The spreadsheet reference stays on the specifications only while the dialog is open;
            // Edit sets it back to null once the dialog closes.
            parameters.Spreadsheet = spread;
        }
        #endregion

        /// <summary>
        /// Culture invariant case insensitive string comparison
        /// </summary>
        private static bool EqualsNC(string a,
                                     string b)
            => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Once a selection naming at least one variable is accepted, the per-variable spec-limit
        /// and target lists are rebuilt so that each has exactly one entry per selected variable,
        /// in selection order.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            var pType = e.Parameters.GetType();
            // Parameters may be the specifications object itself, or a container whose
            // Specifications property is read by reflection; if that property does not exist,
            // GetProperty returns null and the GetValue call throws.
            var param = pType.IsSubclassOf(typeof(GraphsCommonSpecifications))
                          ? (ParallelCoordinate2DSpec)e.Parameters
                          : (ParallelCoordinate2DSpec)
                          pType.GetProperty("Specifications").GetValue(e.Parameters, null);
            var spread = GetInputSpreadsheet();
            if (spread == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            var number = spread.NumberOfVariables;

            // The WPF window that contains the sender supplies the native handle used as the owner
            // of the native dialog.
            var parent = FindParent<System.Windows.Window>((FrameworkElement)sender);
            var hWnd = new WindowInteropHelper(parent).Handle;

            object variablesString = param.FirstVariableString;
            // The loop reopens the dialog until the user cancels (the call returns false) or
            // chooses at least one variable, which ends at the break; an empty selection simply
            // shows the dialog again.
            while (DataMinerHelper.VarSelDialog1(ThisNodePtr, (short)1, (int)hWnd, FLAGFOR_VARIABLE_DIALOG, null,
                Resource.ID_SELECT_LINEPLOTS2DVARS, Resource.ID_VARIABLESVAR, 2, 0, number, ref variablesString))
            {
                if (NumberOfVariablesSpecifiedBy(variablesString) <= 0)
                    continue;

                // Display state is reset before the new selection string and lists are stored.
                param.ResetDisplayOnVariableSelection();

                param.FirstVariableString = variablesString as string;
                // Parsed variable names in selection order; after the loop these become the new
                // SelectedVariables.
                var selVarList = new List<string>(VariablesStringToArray(variablesString as string));
                #region the dataset name

                // get a list of all the variable names in the dataset
                var variables = new List<string>(spread.NumberOfVariables);
                for (int i = 1; i <= spread.NumberOfVariables; i++)
                    variables.Add(spread[i]);

                var nVars = selVarList.Count();
                // Eight lists kept parallel to selVarList. For each variable they hold the 1-based
                // column numbers of its lower and upper spec-limit and target columns (0 when none
                // is found) and the matching numeric values.
                var lSLVariables = new List<int>(nVars);
                var uSLVariables = new List<int>(nVars);
                var lTVVariables = new List<int>(nVars);
                var uTVVariables = new List<int>(nVars);
                var lSLValues = new List<double>(nVars);
                var uSLValues = new List<double>(nVars);
                var lTVValues = new List<double>(nVars);
                var uTVValues = new List<double>(nVars);
                var selectedVariables = new List<int>(nVars);

                var spreadsheetNumberCases = spread.NumberOfCases;

                foreach (var name in selVarList)
                {
                    // A variable that was already selected keeps all eight of its old entries,
                    // matched by exact case-sensitive name; this relies on the old lists being the
                    // same length as the old SelectedVariables.
                    var idx = param.SelectedVariables.FindIndex(x => x == name);
                    selectedVariables.Add(idx);
                    if (idx >= 0)
                    {
                        // Add data points that are already configured in this window
                        lSLVariables.Add(param.LSLVariables[idx]);
                        uSLVariables.Add(param.USLVariables[idx]);
                        lTVVariables.Add(param.LTVVariables[idx]);
                        uTVVariables.Add(param.UTVVariables[idx]);
                        lSLValues.Add(param.LSLValues[idx]);
                        uSLValues.Add(param.USLValues[idx]);
                        lTVValues.Add(param.LTVValues[idx]);
                        uTVValues.Add(param.UTVValues[idx]);
                        continue;
                    }

                    // Formatting is stripped and whitespace trimmed before the companion column
                    // names are built by appending resource suffixes, with two alternative
                    // suffixes for each of the four limits.
                    var stripName = spread.StripFormatting(name);
                    stripName = stripName.Trim();

                    var nameLSL = stripName + Resource.IDY_TGRA_LSL;
                    var nameLowSpecLim = stripName + Resource.IDY_TGRA_LowSpecLim;
                    var nameUSL = stripName + Resource.IDY_TGRA_USL;
                    var nameUppSpecLim = stripName + Resource.IDY_TGRA_UppSpecLim;
                    var nameLT = stripName + Resource.IDY_TGRA_LT;
                    var nameLowTarget = stripName + Resource.IDY_TGRA_LowTarget;
                    var nameUT = stripName + Resource.IDY_TGRA_UT;
                    var nameUppTarget = stripName + Resource.IDY_TGRA_UppTarget;

                    // FindIndex returns -1 when a name is absent, and matching here ignores case.
                    // Max keeps whichever name exists (the later column if both do), and +1 turns
                    // the result into a 1-based column number. Example: first name at index 4 and
                    // second absent gives Max(4,-1)+1 = 5; both absent gives Max(-1,-1)+1 = 0.
                    lSLVariables.Add(Math.Max(variables.FindIndex(x => EqualsNC(x, nameLSL)),
                                              variables.FindIndex(x => EqualsNC(x, nameLowSpecLim))) + 1);

                    uSLVariables.Add(Math.Max(variables.FindIndex(x => EqualsNC(x, nameUSL)),
                                              variables.FindIndex(x => EqualsNC(x, nameUppSpecLim))) + 1);

                    lTVVariables.Add(Math.Max(variables.FindIndex(x => EqualsNC(x, nameLT)),
                                              variables.FindIndex(x => EqualsNC(x, nameLowTarget))) + 1);

                    uTVVariables.Add(Math.Max(variables.FindIndex(x => EqualsNC(x, nameUT)),
                                              variables.FindIndex(x => EqualsNC(x, nameUppTarget))) + 1);

                    // Defaults to detected min and max
                    var currentVariable = 1;
                    // Finds the selected name's column by exact match; if nothing matches,
                    // currentVariable ends at number+1.
                    for (; currentVariable <= number; currentVariable++)
                        if (spread[currentVariable] == name)
                            break;

                    var caseNumber = 1;
                    // Looks for the first case whose value is not missing in that column; min and
                    // max both start from that value.
                    for (; caseNumber <= spreadsheetNumberCases; caseNumber++)
                        if (!(spread.get_MissingData(caseNumber, currentVariable)))
                            break;

                    // With no cases, or every case missing, all four default values are 0.
                    if (caseNumber > spreadsheetNumberCases)
                    {
                        lSLValues.Add(0);
                        uSLValues.Add(0);
                        lTVValues.Add(0);
                        uTVValues.Add(0);
                        continue;
                    }

                    var min = spread.get_Value(caseNumber, currentVariable);
                    var max = min;

                    // The remaining non-missing cases widen the range. Example: values 5, missing,
                    // 2, 9 start at 5, skip the missing case, then give min 2 and max 9.
                    for (caseNumber++; caseNumber <= spreadsheetNumberCases; caseNumber++)
                    {
                        if (spread.get_MissingData(caseNumber, currentVariable))
                            continue;

                        var number1 = spread.get_Value(caseNumber, currentVariable);
                        min = Math.Min(min, number1);
                        max = Math.Max(max, number1);
                    }

                    // The lower spec limit and lower target both default to the observed minimum,
                    // and the upper ones to the observed maximum.
                    lSLValues.Add(min);
                    uSLValues.Add(max);
                    lTVValues.Add(min);
                    uTVValues.Add(max);
                }

                #endregion the dataset name

                #region update the specifications

                // The old lists are replaced only after every name has been processed, because the
                // reuse lookup at the top of the loop still reads them.
                param.SelectedVariables = selVarList;
                param.LSLVariables = lSLVariables;
                param.USLVariables = uSLVariables;
                param.LTVVariables = lTVVariables;
                param.UTVVariables = uTVVariables;
                param.LSLValues = lSLValues;
                param.USLValues = uSLValues;
                param.LTVValues = lTVValues;
                param.UTVValues = uTVValues;

                #endregion update the specifications
                break;
            }
        }
        /// <summary>
        /// Opens the native dialog to pick the case-label variable and stores the result on the
        /// specifications as variable names.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            var param = (AlreRen.DataMinerNodes.ViewModel.ParallelCoordinate2D)((ViewModelEventArgs)e).Parameters;
            var spread = GetInputSpreadsheet();
            if (spread == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            var number = spread.NumberOfVariables;

            // The current list is passed by ref as the dialog's starting selection and is
            // overwritten with whatever the dialog returns.
            object variable = param.Specifications.CaseLabelVariableList;
            var parent = FindParent<System.Windows.Window>((FrameworkElement)sender);
            var hWnd = new WindowInteropHelper(parent).Handle;
            while (DataMinerHelper.VarSelDialog1(ThisNodePtr, (short)1, (int)hWnd, (short)1, null,
                Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref variable))
            {
                // A null result reopens the dialog; any non-null result is converted and ends the
                // loop.
                if (variable == null)
                    continue;

                var arVariable = SupportFunctions.ConvertToArray<int>(variable);
                var nVariables = arVariable.Length;
                // The dialog returns variable numbers, which are turned back into names against
                // the current spreadsheet before being stored.
                param.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(arVariable, spread, 0);
                break;
            }

        }
        /// <summary>
        /// Edits a copy so that cancelling leaves Parameters untouched; both out flags stay false
        /// unless the dialog returns true.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog's buttons are wired to this model, and the copy becomes the dialog's
            // DataContext.
            var param = (AlreRen.DataMinerNodes.ViewModel.ParallelCoordinate2D)Parameters.CreateCopy();
            // Link buttons (like OK, Cancel, Help, Variables, Weight Variables, etc) to Model
            param.WireCommands(this);

            // sets the list of variables available in the variable selection dialog.
            SetAllVariables(param.Specifications);

            var ed = new AlreRen.DataMinerNodes.View.ParallelCoordinate2D
                         {
                             DataContext = param
                         };

            var bl = ed.ShowDialog(HWNDParent, this);

            // Cleared whether the dialog was accepted or cancelled, so the spreadsheet set by
            // SetAllVariables is never kept in the stored parameters.
            param.Specifications.Spreadsheet = null;

            // A null result (window closed with no result) counts as a cancel, just like false.
            if (!bl.HasValue || !bl.Value)
                return;

            // The edited copy replaces the stored parameters, and both flags report a change even
            // if the user altered nothing.
            Parameters = (AlreRen.DataMinerNodes.ViewModel.ParallelCoordinate2D)ed.DataContext;

            bChangesMade = true;
            bOutputDatasetChanged = true;

        }

        /// <summary>
        /// Produces no output dataset (ppOutputData stays null); the only result is the graph
        /// collection added to pResultsDocs.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Any input that is not an array ends the call with no result.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            var ipdc = (Array)inputDescriptorArray;
            InputDescriptor inputDescr = null;
            // Only exactly one descriptor is used, read at the array's lower bound so
            // non-zero-based COM arrays also work; with zero or several, inputDescr stays null and
            // null is passed to Analysis.
            if (ipdc.Length == 1)
                inputDescr = (InputDescriptor)ipdc.GetValue(ipdc.GetLowerBound(0));


            // Create Variables
            var baseAnalysis = pThisNode.Application.Analysis((AnalysisIdentifier)ParallelCoordinatePlotAnalysisId, inputDescr);
            // The cast depends on ParallelCoordinatePlotAnalysisId creating a parallel coordinate
            // plot analysis.
            var analysis = (ParallelCoordinatePlot)baseAnalysis.Dialog;

            var usePreviousVariableSelection = (inputDescr != null) && Parameters.Specifications.UsePreviousVariableSelection;
            // The stored selection string is passed with one trailing space appended.
            analysis.Variables = string.Format("{0} ",
                                               Parameters.Specifications.FirstVariableString);


            // Weight Variables
            CaseWeight(baseAnalysis, DataMiner, pThisNode, inputDescr,
                       Parameters.WeightVariable,
                       Parameters.Specifications.UsePreviousVariableSelection);

            // Copy selection conditions
            SelectionConditions(baseAnalysis, DataMiner, pThisNode, inputDescr,
                       Parameters.SelectionConditions,
                       Parameters.Specifications.UsePreviousVariableSelection);

            // Normalize
            var selectedIndex = Parameters.Specifications.NormalizeIndex;
            // Each switch below maps a dialog index onto an analysis enum value; an index not
            // listed in the cases leaves that analysis setting at whatever it already was.
            switch (selectedIndex)
            {
                case 0: analysis.Normalize = TypeOfPCPlotNormalize.pcpNORMALIZE_NONE; break;
                case 1: analysis.Normalize = TypeOfPCPlotNormalize.pcpNORMALIZE_SPEC; break;
                case 2: analysis.Normalize = TypeOfPCPlotNormalize.pcpNORMALIZE_SPEC_MIN_MAX; break;
                case 3: analysis.Normalize = TypeOfPCPlotNormalize.pcpNORMALIZE_MIN_MAX; break;
            }
            // Spec Limit Definition
            selectedIndex = Parameters.Specifications.SLDefinitionIndex;
            // Only none (0) and current (1) exist for the spec-limit definition.
            switch (selectedIndex)
            {
                case 0: analysis.SpecLimitDefinition = TypeOfPCPlotDefinition.pcPlotDefinitionNONE; break;
                case 1: analysis.SpecLimitDefinition = TypeOfPCPlotDefinition.pcPlotDefinitionCURRENT; break;
            }

            // Target Values Definition
            selectedIndex = Parameters.Specifications.TVDefinitionIndex;
            switch (selectedIndex)
            {
                case 0: analysis.TargetValuesDefinition = TypeOfPCPlotDefinition.pcPlotDefinitionNONE; break;
                case 1: analysis.TargetValuesDefinition = TypeOfPCPlotDefinition.pcPlotDefinitionCURRENT; break;
            }

            // Grouping
            selectedIndex = Parameters.Specifications.GroupingIndex;
            switch (selectedIndex)
            {
                case 0: analysis.Grouping = TypeOfPCGrouping.pcPlotGroupingNONE; break;
                case 1: analysis.Grouping = TypeOfPCGrouping.pcPlotGroupingINDIVIDUAL; break;
                case 2: analysis.Grouping = TypeOfPCGrouping.pcPlotGroupingSINGLEGROUP; break;
                case 3: analysis.Grouping = TypeOfPCGrouping.pcPlotGroupingMULTIGROUP; break;
            }

            analysis.GroupAxesTogether = Parameters.Specifications.GroupAxesTogether;
            analysis.DisplayTargetValues = Parameters.Specifications.DisplayTargetValues;

            // Each list is written item by item at its 0-based position, up to its own Count. The
            // lists were built with one entry per selected variable, and a column entry of 0 means
            // no companion column was found.
            for (int i = 0; i < Parameters.Specifications.LSLVariables.Count; i++)
                analysis.set_LSLVariable(i, Parameters.Specifications.LSLVariables[i]);

            for (int i = 0; i < Parameters.Specifications.LSLValues.Count; i++)
                analysis.set_LSLValue(i, Parameters.Specifications.LSLValues[i]);

            for (int i = 0; i < Parameters.Specifications.USLVariables.Count; i++)
                analysis.set_USLVariable(i, Parameters.Specifications.USLVariables[i]);

            for (int i = 0; i < Parameters.Specifications.USLValues.Count; i++)
                analysis.set_USLValue(i, Parameters.Specifications.USLValues[i]);

            for (int i = 0; i < Parameters.Specifications.LTVVariables.Count; i++)
                analysis.set_LTVariable(i, Parameters.Specifications.LTVVariables[i]);

            for (int i = 0; i < Parameters.Specifications.LTVValues.Count; i++)
                analysis.set_LTValue(i, Parameters.Specifications.LTVValues[i]);

            for (int i = 0; i < Parameters.Specifications.UTVVariables.Count; i++)
                analysis.set_UTVariable(i, Parameters.Specifications.UTVVariables[i]);

            for (int i = 0; i < Parameters.Specifications.UTVValues.Count; i++)
                analysis.set_UTValue(i, Parameters.Specifications.UTVValues[i]);

            // set the default styles to global defaults or to local style
            analysis.GraphStyle = Parameters.Specifications.UseGraphStyle;
            // Graph style and document style are copied as stored, before any options are applied.
            analysis.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            analysis.Options.Title = Parameters.Specifications.DisplayTitleText;
            // The default-title switch is set from its own flag, independently of the title text
            // set just above.
            if (Parameters.Specifications.HistDisplayDefaultTitle)
                analysis.Options.DisplayDefaultTitle = true;
            else
                analysis.Options.DisplayDefaultTitle = false;

            // The footnote text is sent only when the footnote option is on; when it is off, only
            // the default-footnote flag is cleared.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                analysis.Options.DisplayDefaultFootnote = true;
                analysis.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
                analysis.Options.DisplayDefaultFootnote = false;

            selectedIndex = Parameters.Specifications.TitleLocationIndex;
            switch (selectedIndex)
            {
                case 0: analysis.Options.TitlePosition = PositionOfTitle.ptOnTop; break;
                case 1: analysis.Options.TitlePosition = PositionOfTitle.ptInside; break;
                case 2: analysis.Options.TitlePosition = PositionOfTitle.ptInside_TopLeft; break;
                case 3: analysis.Options.TitlePosition = PositionOfTitle.ptInside_BottomRight; break;
            }

            // case label

            selectedIndex = Parameters.Specifications.CaseLabelTypeIndex;
            switch (selectedIndex)
            {
                case 0: analysis.Options.DisplayCaseLabels = CaseLabelType.labelnames; break;
                // Only the variables label type (index 1) converts the stored case-label names
                // into a macro string for the analysis.
                case 1: analysis.Options.DisplayCaseLabels = CaseLabelType.labelvariables;
                    analysis.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2: analysis.Options.DisplayCaseLabels = CaseLabelType.labelnumbers; break;

            }
            // Display Case Labels
            if (Parameters.Specifications.HistDisplayCaseLabels)
                analysis.Options.DisplayCaseLabelsOnOff = true;
            else
                analysis.Options.DisplayCaseLabelsOnOff = false;

            if (Parameters.Specifications.HistDisplayTextLabels)
                analysis.Options.DisplayTextValuesAsAxisValues = true;
            else
                analysis.Options.DisplayTextValuesAsAxisValues = false;

            // Each listed ScaleType is passed through unchanged to the primary X axis; any other
            // value sets nothing.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.scaleNORMAL: analysis.Options.set_AxisType(ScaleAxis.axisX, ScaleType.scaleNORMAL); break;
                case ScaleType.scaleLOGARITHMIC: analysis.Options.set_AxisType(ScaleAxis.axisX, ScaleType.scaleLOGARITHMIC); break;
                case ScaleType.scaleREVERSE_LOGARITHMIC: analysis.Options.set_AxisType(ScaleAxis.axisX, ScaleType.scaleREVERSE_LOGARITHMIC); break;
                case ScaleType.scalePROBABILITY: analysis.Options.set_AxisType(ScaleAxis.axisX, ScaleType.scalePROBABILITY); break;
                case ScaleType.scaleREVERSE_PROBABILITY: analysis.Options.set_AxisType(ScaleAxis.axisX, ScaleType.scaleREVERSE_PROBABILITY); break;
            }
            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.scaleNORMAL: analysis.Options.set_AxisType(ScaleAxis.axisY, ScaleType.scaleNORMAL); break;
                case ScaleType.scaleLOGARITHMIC: analysis.Options.set_AxisType(ScaleAxis.axisY, ScaleType.scaleLOGARITHMIC); break;
                case ScaleType.scaleREVERSE_LOGARITHMIC: analysis.Options.set_AxisType(ScaleAxis.axisY, ScaleType.scaleREVERSE_LOGARITHMIC); break;
                case ScaleType.scalePROBABILITY: analysis.Options.set_AxisType(ScaleAxis.axisY, ScaleType.scalePROBABILITY); break;
                case ScaleType.scaleREVERSE_PROBABILITY: analysis.Options.set_AxisType(ScaleAxis.axisY, ScaleType.scaleREVERSE_PROBABILITY); break;
            }
            // The secondary axes are always set to normal scale, whatever the specifications hold.
            analysis.Options.set_AxisType(ScaleAxis.axisX2, ScaleType.scaleNORMAL);
            analysis.Options.set_AxisType(ScaleAxis.axisY2, ScaleType.scaleNORMAL);


            selectedIndex = Parameters.Specifications.CoordinateSystemIndex;
            switch (selectedIndex)
            {
                case 0: analysis.Options.CoordinateSystem = PlotCoordinate.coordinateCARTESIAN; break;
                case 1: analysis.Options.CoordinateSystem = PlotCoordinate.coordinatePOLAR; break;
            }

            selectedIndex = Parameters.Specifications.XYAxisPositionIndex;
            switch (selectedIndex)
            {
                case 0: analysis.Options.XYAxisPosition = PlotOrientation.xyOrthogonal; break;
                case 1: analysis.Options.XYAxisPosition = PlotOrientation.xyParallel; break;
            }

            selectedIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (selectedIndex)
            {
                case 0: analysis.Options.DisplayFitExpressionInTitle = FitExpressionOption.yx; break;
                case 1: analysis.Options.DisplayFitExpressionInTitle = FitExpressionOption.xy; break;
                case 2: analysis.Options.DisplayFitExpressionInTitle = FitExpressionOption.fitexpressionNEITHER; break;
            }

            selectedIndex = Parameters.Specifications.PolynomialOrderIndex;
            switch (selectedIndex)
            {
                case 0: analysis.Options.PolynomialOrder = PolynomialOrderType.polynomialLINEAR; break;
                case 1: analysis.Options.PolynomialOrder = PolynomialOrderType.polynomialQUADRATIC; break;
                case 2: analysis.Options.PolynomialOrder = PolynomialOrderType.polynomialCUBIC; break;
                case 3: analysis.Options.PolynomialOrder = PolynomialOrderType.polynomialQUARTIC; break;
            }

            selectedIndex = Parameters.Specifications.LogBaseIndex;
            switch (selectedIndex)
            {
                case 0: analysis.Options.LogBase = LogOption.logBaseTEN; break;
                case 1: analysis.Options.LogBase = LogOption.logBaseE; break;
            }

            selectedIndex = Parameters.Specifications.DisplayProgressBarIndex;
            switch (selectedIndex)
            {
                // The index is inverted: 0 turns the progress bar on and 1 turns it off.
                case 0: analysis.Options.DisplayProgressBar = true; break;
                case 1: analysis.Options.DisplayProgressBar = false; break;
            }

            // When sampling is on, HistAppxNumCases chooses a fixed case count over a percentage;
            // when sampling is off, neither size value is sent.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                analysis.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    analysis.Options.RandomSamplingMethod = MethodOfSubSampling.sampleFIXEDNUMBER;
                    analysis.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    analysis.Options.RandomSamplingMethod = MethodOfSubSampling.samplePERCENT;
                    analysis.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
                analysis.Options.RandomSampling = false;

            // putting into in result documetns
            // this is using delayed graph creation. 
            //   the analysis object has exited by this time

            pResultsDocs.Add(analysis.Graphs);
            //   just check to be sure ...
            GC.KeepAlive(baseAnalysis);
            // KeepAlive keeps baseAnalysis reachable until the graphs have been added; a full
            // collection then runs, and the method waits for pending finalizers to finish before
            // returning to the host.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
#pragma warning restore 618
