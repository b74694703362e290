/*
 * Defines a data-mining node that runs an advanced principal-components analysis through the
 * analysis application's automation interface. Edit makes a working copy of the stored view model
 * and shows the node's window on it. While the window is open, the handlers below open variable
 * and code selection dialogs on input 1 and write the chosen names back into that copy's
 * Specifications and Results. Pressing OK replaces Parameters with the copy. ExecuteModelBase then
 * reads Parameters, configures and runs the analysis, adds each checked result document to the
 * results collection and hands at most one document downstream. The plot handlers build their
 * preselection from the analysis and supplementary variable strings, so variables have to be
 * selected before plot variables can be chosen.
 */
using STATISTICA;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.PCCA;
using PCCAViewModel = AlreRen.DataMinerNodes.ViewModel.Nodes.PCCA.PCCA;

namespace AlreRen.DataMinerNodes.Model
{
    using STATISTICA;
    using STATISTICADataMiner;
    using STAFactor;
    using System.Windows.Interop;
    using System.Windows.Controls;
    using System.Windows;

    /// <summary>
    /// The class is exposed to COM with no generated class interface and a fixed GUID. The CLSID
    /// property returns the same value in braced form, so a change to one must be made to the
    /// other.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a2e8-3d45-11d4-9ff4-00c04fa0d540")]
    public class PCCA : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.PCCA.IPCCAModel
    {
        private PCCAViewModel Parameters
        {
            // This is a direct cast of the base-class field, so a stored view model of another
            // type throws InvalidCastException, while a null field simply yields null.
            get { return (PCCAViewModel)_Parameters; }
            set { _Parameters = value; }
        }

        #region IModel implementation

        /// <summary>
        /// Return a new instance of ViewModelMainBase (required by IModel interface)
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            // A new default view model is built on every read and nothing is cached, so callers
            // that need one shared instance must keep the returned object.
            get { return new PCCAViewModel(); }
        }

        #endregion

        #region DataMininer integration

        public DMNodePlacement Placement
        {
            // The node always reports the analysis placement, whatever its settings.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Unique Id of the node (see warning on GuidAttribute in the interface header)
        /// </summary>
        public string CLSID
        {
            // This must match the GuidAttribute on the class, written with braces.
            get { return "{c9e2a2e8-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion

        /// <summary>
        /// Lets the user choose the variables that receive saved case statistics. The dialog opens
        /// with the current SaveCaseStatisticsResultsVariables and returns the new choice through
        /// its ref argument. The stored value changes only when the dialog returns true and gives a
        /// non-null result. The result is read with an "as string" cast, so a result that is not a
        /// string is stored as null.
        /// </summary>
        public void _Parameters_SaveCaseStatistics(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            var myParam = e.Parameters as PCCAViewModel;
            var parameters = myParam.Specifications;
            var results = myParam.Results;

            // The changed flag is required by the helper's signature, but none of the handlers
            // below read it.
            bool rInputDatasetStructureChanged;
            InputSpreadsheet InputDatasetStructure = null;
            try
            {
                // Any exception from reading the input structure is handled the same way as a null
                // result, so the user sees one message and the handler returns without opening a
                // dialog.
                InputDatasetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out rInputDatasetStructureChanged);
            }
            catch (Exception ex)
            {
                InputDatasetStructure = null;
            }
            if (InputDatasetStructure == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int numVars = InputDatasetStructure.NumberOfVariables;
            object myVarList = results.SaveCaseStatisticsResultsVariables;
            // The dialog helper needs a native owner handle. It is taken from the Window that
            // contains the sender element and passed on as an int. The explicit cast throws if the
            // sender is not a FrameworkElement.
            IntPtr thisControlHandle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // myVarList enters as the current selection and, on OK, holds the dialog's new
            // selection.
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)thisControlHandle, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_PCCA_SAVECASESTATISTICS_DLGTITLE, Resource.ID_PCCA_SAVECASESTATISTICS_DLGEDITTITLE, 0, 1, numVars, ref myVarList))
            {
                if (myVarList != null)
                {
                    results.SaveCaseStatisticsResultsVariables = myVarList as string;
                }
            }
        }

        /// <summary>
        /// Lets the user choose the two variable lists for the 2D scatterplot. The analysis and
        /// supplementary variables are converted to indexes and passed as the preselected list.
        /// When the dialog returns true, both lists are converted from indexes back to names and
        /// stored on Specifications. When it returns false, the ScatterPlot2D result option is
        /// cleared, so a cancelled choice also unchecks the plot.
        /// </summary>
        public void _Parameters_Select2DScatterPlot(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            var myParam = e.Parameters as PCCAViewModel;
            var parameters = myParam.Specifications;
            var results = myParam.Results;

            bool rInputDatasetStructureChanged;
            InputSpreadsheet InputDatasetStructure = null;
            try
            {
                InputDatasetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out rInputDatasetStructureChanged);
            }
            catch (Exception ex)
            {
                InputDatasetStructure = null;
            }
            if (InputDatasetStructure == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int numVars = InputDatasetStructure.NumberOfVariables;
            object preSelectedVariablesList = null;

            // Any exception while turning the stored names into indexes shows
            // INVALID_VARIABLE_SELECTION with the exception text, and no dialog opens.
            try
            {
                string[] variables = this.VariablesStringToArray(parameters.FirstVariableString);
                if (parameters.SecondVariableString != null)
                {
                    // Here the supplementary list is appended whenever its string is non-null. The
                    // surface-plot and box-plot handlers test SecondVariablesCount instead.
                    variables = variables.Concat(this.VariablesStringToArray(parameters.SecondVariableString)).ToArray(); ;
                }
                preSelectedVariablesList = this.VariableNamesToVariableIndexes(variables, InputDatasetStructure, false);
            }
            catch (Exception ex)
            {
                ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                return;
            }

            // With an input of zero variables the handler ends silently and leaves both the stored
            // lists and the ScatterPlot2D option unchanged.
            if (numVars > 0)
            {
                object twoDscatterPlotVariable1 = parameters.ScatterPlot2DVariable1;
                object twoDscatterPlotVariable2 = parameters.ScatterPlot2DVariable2;
                IntPtr thisControlHandle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)thisControlHandle, FLAGFOR_VARIABLE_DIALOG, true, preSelectedVariablesList, Resource.ID_SELECTTWOVARLISTSTITLE2, Resource.ID_FIRSTVARIABLE_LIST, 2, 1, numVars, ref twoDscatterPlotVariable1, Resource.ID_SECONDVARIABLE_LIST2, 2, 1, numVars, ref twoDscatterPlotVariable2))
                {
                    // The dialog returns each list as an index array. The names, not the indexes,
                    // are stored, so the selection stays tied to variable names if column
                    // positions change.
                    int[] variablesForScatterplot = twoDscatterPlotVariable1.ConvertToArray<int>();
                    int[] variablesForScatterplot2 = twoDscatterPlotVariable2.ConvertToArray<int>();
                    parameters.ScatterPlot2DVariable1 = VariableIndexesToVariableNames(variablesForScatterplot, InputDatasetStructure);
                    parameters.ScatterPlot2DVariable2 = VariableIndexesToVariableNames(variablesForScatterplot2, InputDatasetStructure);
                }
                else
                {
                    results.ScatterPlot2D = false;
                }
            }
        }

        /// <summary>
        /// Lets the user choose three variable lists for the 3D scatterplot. The lists map in order
        /// to ScatterPlot3DVariable1, 2 and 3, and the dialog shows them under its X, Y and Z
        /// labels. Cancelling clears the ScatterPlot3D result option.
        /// </summary>
        public void _Parameters_Select3DScatterPlot(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            var myParam = e.Parameters as PCCAViewModel;
            var parameters = myParam.Specifications;
            var results = myParam.Results;

            bool rInputDatasetStructureChanged;
            InputSpreadsheet InputDatasetStructure = null;
            try
            {
                InputDatasetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out rInputDatasetStructureChanged);
            }
            catch (Exception ex)
            {
                InputDatasetStructure = null;
            }
            if (InputDatasetStructure == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int numVars = InputDatasetStructure.NumberOfVariables;
            // These ref objects start as the stored name lists and are replaced by index arrays
            // when the dialog returns true.
            object threeDzVariableForScatterplot = parameters.ScatterPlot3DVariable1;
            object threeDxVariableForScatterplot = parameters.ScatterPlot3DVariable2;
            object threeDyVariableForScatterplot = parameters.ScatterPlot3DVariable3;

            // Built from the analysis variables plus, when its string is non-null, the
            // supplementary variables, just as in the 2D handler.
            object threeDpreSelectedVariablesList = null;

            try
            {
                string[] variables = this.VariablesStringToArray(parameters.FirstVariableString);
                if (parameters.SecondVariableString != null)
                {
                    variables = variables.Concat(this.VariablesStringToArray(parameters.SecondVariableString)).ToArray(); ;
                }
                threeDpreSelectedVariablesList = this.VariableNamesToVariableIndexes(variables, InputDatasetStructure, false);
            }
            catch (Exception ex)
            {
                ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                return;
            }

            IntPtr thisControlHandle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)thisControlHandle, FLAGFOR_VARIABLE_DIALOG, false, threeDpreSelectedVariablesList, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_XLABEL, 2, 1, 1, ref threeDzVariableForScatterplot, Resource.ID_YLABEL, 2, 1, 1, ref threeDxVariableForScatterplot, Resource.ID_ZLABEL, 2, 1, 1, ref threeDyVariableForScatterplot))
            {

                // If the first list comes back null after OK, nothing is stored and the
                // ScatterPlot3D option is left as it was.
                if (threeDzVariableForScatterplot != null)
                {
                    int[] variablesForScatterplot = threeDzVariableForScatterplot.ConvertToArray<int>();
                    int numThreeDzSelectedVariables = variablesForScatterplot.Length;
                    int numThreeDxSelectedVariables = 0;
                    int numThreeDySelectedVariables = 0;
                    int[] threeDxvariablesForScatterplot = null;
                    int[] threeDyvariablesForScatterplot = null;

                    if (threeDxVariableForScatterplot != null)
                    {
                        threeDxvariablesForScatterplot = threeDxVariableForScatterplot.ConvertToArray<int>();
                        numThreeDxSelectedVariables = threeDxvariablesForScatterplot.Length;
                    }

                    if (threeDyVariableForScatterplot != null)
                    {
                        threeDyvariablesForScatterplot = threeDyVariableForScatterplot.ConvertToArray<int>();
                        numThreeDySelectedVariables = threeDyvariablesForScatterplot.Length;
                    }

                    // The names are stored only if the second and third lists hold at least one
                    // index between them. For example, a first list {3} with a null second list
                    // and a third list {5} gives 0 + 1 = 1, so all three are stored, and the null
                    // list passes a null array to the name conversion. If both are null or empty,
                    // the sum is 0, the option is cleared and the earlier names stay.
                    if ((numThreeDxSelectedVariables + numThreeDySelectedVariables) > 0)
                    {
                        parameters.ScatterPlot3DVariable1 = VariableIndexesToVariableNames(variablesForScatterplot, InputDatasetStructure);
                        parameters.ScatterPlot3DVariable2 = VariableIndexesToVariableNames(threeDxvariablesForScatterplot, InputDatasetStructure);
                        parameters.ScatterPlot3DVariable3 = VariableIndexesToVariableNames(threeDyvariablesForScatterplot, InputDatasetStructure);
                    }
                    else
                    {
                        // The return only leaves the handler early, since no code follows this
                        // branch.
                        results.ScatterPlot3D = false;
                        return;
                    }

                }
            }
            else
            {
                // A false dialog result, such as a cancel, unchecks the 3D scatterplot option.
                results.ScatterPlot3D = false;
            }

        }

        /// <summary>
        /// Lets the user choose the three variable lists for the surface plot. The flow matches the
        /// 3D scatterplot handler, except that when the first list is non-null all three lists are
        /// stored with no check on the other two. A null first list after OK, or a cancelled
        /// dialog, clears the SurfacePlot result option.
        /// </summary>
        public void _Parameters_Select3DSurfacePlot(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            var myParam = e.Parameters as PCCAViewModel;
            var parameters = myParam.Specifications;
            var results = myParam.Results;

            bool rInputDatasetStructureChanged;
            InputSpreadsheet InputDatasetStructure = null;
            try
            {
                InputDatasetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out rInputDatasetStructureChanged);
            }
            catch (Exception ex)
            {
                InputDatasetStructure = null;
            }
            if (InputDatasetStructure == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int numVars = InputDatasetStructure.NumberOfVariables;
            // The stored name lists seed the dialog and are overwritten through ref with index
            // arrays on OK.
            object zVariableForScatterplot = parameters.SurfacePlotVariable1;
            object xVariableForScatterplot = parameters.SurfacePlotVariable2;
            object yVariableForScatterplot = parameters.SurfacePlotVariable3;

            object preSelectedVariablesList = null;

            try
            {
                string[] variables = this.VariablesStringToArray(parameters.FirstVariableString);
                // Supplementary variables are added to the preselection only when
                // SecondVariablesCount is positive, not just when the string is non-null.
                if (myParam.Specifications.SecondVariablesCount > 0)
                {
                    variables = variables.Concat(this.VariablesStringToArray(parameters.SecondVariableString)).ToArray(); ;
                }
                preSelectedVariablesList = this.VariableNamesToVariableIndexes(variables, InputDatasetStructure, false);
            }
            catch (Exception ex)
            {
                ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                return;
            }

            IntPtr thisControlHandle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // The same dialog layout and label order as the 3D scatterplot is reused, so list 1
            // maps to SurfacePlotVariable1 and so on.
            if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)thisControlHandle, FLAGFOR_VARIABLE_DIALOG, false, preSelectedVariablesList, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_XLABEL, 2, 1, 1, ref zVariableForScatterplot, Resource.ID_YLABEL, 2, 1, 1, ref xVariableForScatterplot, Resource.ID_ZLABEL, 2, 1, 1, ref yVariableForScatterplot))
            {

                if (zVariableForScatterplot != null)
                {
                    int[] variablesForScatterplot = zVariableForScatterplot.ConvertToArray<int>();
                    int numSelectedzVariables = variablesForScatterplot.Length;
                    int[] xvariablesForScatterplot = null;
                    int[] yvariablesForScatterplot = null;

                    // A second or third list that comes back null stays a null array and is passed
                    // as such to VariableIndexesToVariableNames below.
                    if (xVariableForScatterplot != null)
                    {
                        xvariablesForScatterplot = xVariableForScatterplot.ConvertToArray<int>();
                        int numSelectedxVariables = xvariablesForScatterplot.Length;
                    }

                    if (yVariableForScatterplot != null)
                    {
                        yvariablesForScatterplot = yVariableForScatterplot.ConvertToArray<int>();
                        int numSelectedyVariables = yvariablesForScatterplot.Length;
                    }


                    // All three lists are replaced together, so a surface-plot choice never mixes
                    // old and new lists.
                    parameters.SurfacePlotVariable1 = VariableIndexesToVariableNames(variablesForScatterplot, InputDatasetStructure);
                    parameters.SurfacePlotVariable2 = VariableIndexesToVariableNames(xvariablesForScatterplot, InputDatasetStructure);
                    parameters.SurfacePlotVariable3 = VariableIndexesToVariableNames(yvariablesForScatterplot, InputDatasetStructure);

                }
                else
                {
                    // OK with no first list unchecks the surface plot, just as a cancel does.
                    results.SurfacePlot = false;
                    return;
                }
            }
            else
            {
                results.SurfacePlot = false;
            }
        }

        /// <summary>
        /// Lets the user choose the box-plot variables, and does nothing when the node has no input
        /// data source. Unlike the other handlers, a null input structure throws a COMException
        /// with E_FAIL instead of showing a message. The choice is stored in Specifications.BoxPlot
        /// as names, and a false dialog result unchecks BoxWhiskerPlot.
        /// </summary>
        public void _Parameters_SelectBoxPlot(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            int NumInputDataSource = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr);
            if (NumInputDataSource > 0)
            {
                var myParam = e.Parameters as PCCAViewModel;
                var parameters = myParam.Specifications;
                var results = myParam.Results;

                bool rInputDatasetStructureChanged;
                InputSpreadsheet InputDatasetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out rInputDatasetStructureChanged);
                // Here GetInputDatasetStructure2 is not wrapped in try/catch, so its exceptions
                // reach the caller unchanged.
                if (InputDatasetStructure == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                int[] vars = null;
                try
                {
                    string[] variables = null;
                    // The preselection is the analysis variables, followed by the supplementary
                    // ones when SecondVariablesCount is positive. With FirstVariablesCount at
                    // zero, variables stays null when it is converted.
                    if (parameters.FirstVariablesCount > 0)
                    {
                        if (myParam.Specifications.SecondVariablesCount > 0)
                        {
                            variables = this.VariablesStringToArray(parameters.FirstVariableString).Concat(this.VariablesStringToArray(parameters.SecondVariableString)).ToArray();
                        }
                        else
                        {
                            variables = this.VariablesStringToArray(parameters.FirstVariableString);
                        }
                    }
                    vars = this.VariableNamesToVariableIndexes(variables, InputDatasetStructure, false);

                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                // The dialog starts from the stored BoxPlot names and returns an index array
                // through the ref argument on OK.
                object boxPlotVariables = parameters.BoxPlot;
                IntPtr thisControlHandle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // The preselection array serves as the dialog's candidate list, and its length is
                // passed where the other handlers pass the input's variable count.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)thisControlHandle, FLAGFOR_VARIABLE_DIALOG, vars, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_FIRSTVARIABLE_LIST, 0, 1, vars.Length, ref boxPlotVariables))
                {
                    if (vars != null)
                    {
                        // vars is reused: it first held the preselection and is then overwritten
                        // with the indexes the user picked, which are stored as names.
                        vars = boxPlotVariables.ConvertToArray<int>();
                        parameters.BoxPlot = VariableIndexesToVariableNames(vars, InputDatasetStructure);
                    }
                }
                else
                {
                    // A false dialog result unchecks the box-and-whisker option.
                    results.BoxWhiskerPlot = false;
                }
            }

        }

        /// <summary>
        /// Opens the main four-list dialog: analysis variables, supplementary variables, one
        /// active-cases variable and one grouping variable. Cancelling leaves all settings
        /// unchanged. OK with no analysis variables reopens the dialog. A valid OK resets the
        /// display options, stores the four lists and loads a default active-case code.
        /// </summary>
        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            var param = e.Parameters as PCCAViewModel;
            var parameters = param.Specifications;
            var results = param.Results;

            bool rInputDatasetStructureChanged;
            InputSpreadsheet InputDatasetStructure = null;
            try
            {
                InputDatasetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out rInputDatasetStructureChanged);
            }
            catch (Exception ex)
            {
                InputDatasetStructure = null;
            }
            if (InputDatasetStructure == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int numVars = InputDatasetStructure.NumberOfVariables;
            // The four stored strings seed the dialog. Each is replaced through ref with the
            // user's selection.
            object factors = parameters.FirstVariableString;
            object suplimentryVariables = parameters.SecondVariableString;
            object activeCases = parameters.ThirdVariableString;
            object groupingVariables = parameters.FourthVariableString;

            IntPtr thisControlHandle = new WindowInteropHelper(ModelBase.FindParent<Window>(sender as FrameworkElement)).Handle;

            // The loop keeps the dialog open until it either returns false or returns with an
            // analysis-variable list.
            bool IsCorrectSelection = true;
            do
            {
                IsCorrectSelection = true;
                // The numeric arguments after each title are the dialog's per-list limits as the
                // helper defines them. Note that the active-cases and grouping lists end in 1
                // while the other two end in numVars.
                if (DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int)thisControlHandle,
                                              FLAGFOR_VARIABLE_DIALOG,
                                               false,
                                               null,
                                               Resource.ID_VARIABLESELECTION_TITLE,
                                               Resource.ID_PCCAVARIABLEFORANALYSIS,
                                               2,
                                               2,
                                               numVars,
                                               ref factors,
                                               Resource.ID_PCCASUPPLIMENTORYVARIABLE,
                                               2,
                                               0,
                                               numVars,
                                               ref suplimentryVariables,
                                               Resource.ID_PCCAACTIVECASES,
                                               1,
                                               0,
                                               1,
                                               ref activeCases,
                                               Resource.ID_PCCAGROUPINGVARIABLE,
                                               1,
                                               0,
                                               1,
                                               ref groupingVariables))
                {

                    // If OK comes back with no analysis variables, the flag goes false. The
                    // continue then jumps to the loop test, which reopens the dialog with the
                    // values the last dialog left in the ref objects.
                    if (factors == null)
                    {
                        IsCorrectSelection = false;
                        continue;
                    }
                    // Display options are reset before the new strings are stored. Every new
                    // variable selection discards display choices that were tied to the old one.
                    param.Specifications.ResetDisplayOnVariableSelection();
                    // Any earlier active-case code is dropped, because it may not belong to the
                    // newly chosen active-cases variable.
                    parameters.CodeForActiveCases = null;
                    param.Specifications.FirstVariableString = factors as string;
                    param.Specifications.SecondVariableString = suplimentryVariables as string;
                    param.Specifications.ThirdVariableString = activeCases as string;
                    param.Specifications.FourthVariableString = groupingVariables as string;

                    // When an active-cases variable was chosen, its first code becomes the default
                    // CodeForActiveCases.
                    if (this.NumberOfVariablesSpecifiedBy(activeCases) > 0)
                    {
                        // The first integer from the active-cases string is the variable's index.
                        // Passing "*" asks for all of that variable's codes, and only element 0 is
                        // kept.
                        string[] variableCodes = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, (
                                    VariablesStringToIntegerArray(activeCases as string)[0]), "*").ConvertToArray<string>();
                        if (variableCodes != null) { if (variableCodes[0] != null) { parameters.CodeForActiveCases = variableCodes[0]; } }
                    }
                    // NumPredictor is set to 1 for any non-empty analysis-variable string.
                    // Otherwise its value is left unchanged.
                    if (param.Specifications.FirstVariableString != null && param.Specifications.FirstVariableString.Length > 0)
                    {
                        parameters.NumPredictor = 1;
                    }
                }
            }
            while (IsCorrectSelection == false);
        }

        /// <summary>
        /// Lets the user choose which code of the active-cases variable marks active cases. It
        /// needs an active-cases variable, which is ThirdVariableString. The current
        /// CodeForActiveCases seeds the dialog, or the variable's first code when none is stored
        /// yet. The chosen text is resolved back through VariableCodesToArray, and its first
        /// element becomes the stored code.
        /// </summary>
        public void _Parameters_PCCASelectCodes(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            var param = e.Parameters as PCCAViewModel;
            var parameters = param.Specifications;
            var results = param.Results;



            bool rInputDatasetStructureChanged;
            // Unlike the other handlers, a null structure here throws a plain Exception instead of
            // showing a message.
            if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out rInputDatasetStructureChanged) == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

            Window progressWindow = ModelBase.FindParent<Window>(sender as FrameworkElement);
            IntPtr thisControlHandle = new WindowInteropHelper(progressWindow).Handle;
            string activeCasesCode = null;

            int[] vars = null;
            int NumPredictors = 0;

            try
            {
                // Without an active-cases variable there are no codes to choose from. The thrown
                // exception is caught below and shown with INVALID_VARIABLE_SELECTION_FOR_CODES.
                if (parameters.ThirdVariablesCount <= 0)
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }
                // NumPredictors holds the index of the active-cases variable, taken from the first
                // element of the parsed string, not a count.
                NumPredictors = this.VariablesStringToIntegerArray(parameters.ThirdVariableString)[0];
                string[] BoxCoxVariableCategories = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, NumPredictors, "*").ConvertToArray<string>();

                // An existing code is kept as the dialog's starting value. Only when none is
                // stored is the variable's first code used.
                if (parameters.CodeForActiveCases == null)
                {
                    activeCasesCode = BoxCoxVariableCategories[0];
                }
                else
                {
                    activeCasesCode = parameters.CodeForActiveCases;
                }
                vars = this.VariablesStringToIntegerArray(parameters.ThirdVariableString);
            }
            catch (Exception ex)
            {
                string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(progressWindow, message);
                return;
            }


            // activeCasesCode is both the initial code and, on OK, the code text the user chose.
            // The vars array names the variable whose codes are listed.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)thisControlHandle, Resource.ID_RANDOMSAMPLING_STRATAVARIABLECODESSELECTION,
                                        FLAGFOR_VARIABLE_DIALOG, vars, 1, 1, int.MinValue, int.MaxValue, ref activeCasesCode))
            {
                // The chosen code text is resolved again against the variable's codes. The result
                // is used only when it is a real array, which is what the BaseType check on the
                // returned object confirms.
                object activeCodes = ModelBase.VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, NumPredictors, activeCasesCode);
                if (activeCodes != null && activeCodes.GetType().BaseType == typeof(Array))
                {
                    string[] activecodes = activeCodes.ConvertToArray<string>();
                    if (activecodes != null)
                    {
                        if (activecodes.Length != 0)
                        {
                            parameters.CodeForActiveCases = activecodes[0];
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns true when no Parameters exist yet, or when all four stored variable strings
        /// resolve to indexes on the current input without throwing. It returns false as soon as
        /// any one of them fails. A null input structure throws a COMException instead of
        /// returning.
        /// </summary>
        private bool CheckVars()
        {
            bool isValidSelection = true;
            if (Parameters != null)
            {
                PCCASpecifications parameters = Parameters.Specifications;
                bool inputSpreadsheetStructureChanged;
                InputSpreadsheet InputDatasetStructure = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out inputSpreadsheetStructureChanged);
                if (InputDatasetStructure == null) { throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL); }
                try
                {
                    // The results are ignored, because each call is made only for its exceptions.
                    // A list that no longer resolves against the input makes the whole selection
                    // invalid.
                    this.VariableNamesToVariableIndexes(this.VariablesStringToArray(parameters.FirstVariableString), InputDatasetStructure, false);
                    this.VariableNamesToVariableIndexes(this.VariablesStringToArray(parameters.SecondVariableString), InputDatasetStructure, false);
                    this.VariableNamesToVariableIndexes(this.VariablesStringToArray(parameters.ThirdVariableString), InputDatasetStructure, false);
                    this.VariableNamesToVariableIndexes(this.VariablesStringToArray(parameters.FourthVariableString), InputDatasetStructure, false);
                }
                catch
                {
                    // Every exception type counts as an invalid selection, not only a failed name
                    // lookup.
                    isValidSelection = false;
                }
            }
            return isValidSelection;
        }

        /// <summary>
        /// Implement edit for the node
        /// </summary>
        /// <param name="bChangesMade">Return true if the node has done the input/output dataset changes</param>
        /// <param name="bOutputDatasetChanged">Return true if the node has done the outptu streamchanges</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both outputs default to "no change", which is what a cancelled dialog reports.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // A fresh default view model is used whenever CheckVars returns false, so a stored
            // selection that no longer fits the input is not offered for editing.
            PCCAViewModel uniqueInstance = new PCCAViewModel();
            if (this.CheckVars())
            {
                uniqueInstance = Parameters.CreateCopy() as PCCAViewModel;
            }
            // The window and the handlers work on this copy, so edits reach Parameters only
            // through the assignment after OK.
            uniqueInstance.WireCommands(this);

            bool bInputDatasetStructureChanged;
            InputSpreadsheet InputDatasetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bInputDatasetStructureChanged);

            // Case names are enabled on the copy each time the editor opens, before the window
            // binds to it.
            uniqueInstance.Results.EnableCaseName = true;
            var window = new AlreRen.DataMinerNodes.View.PCCA
            {
                DataContext = uniqueInstance,
            };

            // The window is modal and owned by the host's HWNDParent, so the method waits here
            // until the user closes it.
            var dialogResult = window.ShowDialog(HWNDParent, this);

            // A null or false dialog result keeps the old Parameters and discards every change
            // made to the copy.
            if (dialogResult.HasValue && dialogResult.Value == true)
            {
                Parameters = window.DataContext as PCCAViewModel;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                // Cancel leaves bChangesMade false as well, as it was set at the start.
                bOutputDatasetChanged = false;
            }
        }

        #region Execute()



        /// <summary>
        /// Execute node
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // ppOutputData stays null unless OutputDocumentType matches one of the documents built
            // below.
            ppOutputData = null;

            // Input that is missing or not an array ends execution quietly, with no results and no
            // output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }
            InputDescriptor inputDescriptor = null;
            // A descriptor is taken only when exactly one input is connected. With any other count
            // it stays null and is still passed to the analysis.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // GetLowerBound is used because an array from COM may not start at index 0.
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            Analysis analysis = null;

            try
            {
                // These are read from the saved Parameters, not from any editing copy, so only
                // settings confirmed with OK take effect.
                PCCASpecifications boxParams = Parameters.Specifications;
                PCCAResultsSpec resultsParams = Parameters.Results;


                // At least two analysis variables are required. Otherwise ERROR_NODEPVAR_SELECTED
                // is thrown and passes through the catch below.
                if (boxParams.FirstVariablesCount > 1)
                {

                    // Opening the analysis puts it on its definition dialog, which is cast so the
                    // inputs can be set before Run.
                    analysis = pThisNode.Application.Analysis(AnalysisIdentifier.scAdvancedPCA, inputDescriptor);
                    FacAdvancedPCADefinition parameters = analysis.Dialog as FacAdvancedPCADefinition;

                    // The analysis takes all four lists as one string separated by " | ". Null
                    // strings format as empty, so with only the first list set to F the result is
                    // "F |  |  | ".
                    string pccaVariables = string.Format("{0} | {1} | {2} | {3}", boxParams.FirstVariableString, boxParams.SecondVariableString, boxParams.ThirdVariableString, boxParams.FourthVariableString);

                    // Mean substitution or casewise deletion is chosen from the single
                    // MDMeanSubstitution flag.
                    if (boxParams.MDMeanSubstitution == true)
                        parameters.MeanSubstitutionOfMD = 1;
                    else
                        parameters.CasewiseDeletionOfMD = 1;

                    // The input's case-selection state is copied only when it is enabled.
                    // Otherwise the analysis keeps its own selection settings.
                    if (inputDescriptor.SelectionCondition.Enabled == true)
                    {
                        analysis.SelectionCondition.Enabled = true;
                        analysis.SelectionCondition.IncludeList = inputDescriptor.SelectionCondition.IncludeList;
                        analysis.SelectionCondition.ExcludeList = inputDescriptor.SelectionCondition.ExcludeList;
                        analysis.SelectionCondition.IncludeExpression = inputDescriptor.SelectionCondition.IncludeExpression;
                        analysis.SelectionCondition.ExcludeExpression = inputDescriptor.SelectionCondition.ExcludeExpression;

                    }
                    parameters.set_Variables(pccaVariables);
                    parameters.CasewiseDeletionOfMD = 1;
                    // Correlations take precedence over covariances. If neither flag is set, the
                    // dialog's current basis stays in force.
                    if (boxParams.Correlations == true)
                        parameters.AnalysisBasedOnCorrelations = 1;
                    else if (boxParams.Covariances == true)
                        parameters.AnalysisBasedOnCovariances = 1;

                    // The standard-deviation divisor follows the same rule: N−1 first, then N,
                    // else the dialog's current setting.
                    if (boxParams.SSbyNminus1)
                        parameters.SDEqualsSSOverNMinusOne = 1;
                    else if (boxParams.SSbyN)
                        parameters.SDEqualsSSOverN = 1;

                    // An active-case code is passed only when it is non-empty, so a null or ""
                    // code leaves the analysis to its own choice of active cases.
                    if ((boxParams.CodeForActiveCases != null) && (boxParams.CodeForActiveCases.Length > 0))
                    {
                        parameters.set_CodeForActiveCases(boxParams.CodeForActiveCases);
                    }

                    // Run moves the analysis to its results dialog. Every results setting and
                    // document request below must come after this call.
                    analysis.Run();

                    FacAdvancedPCAResults results = analysis.Dialog as FacAdvancedPCAResults;

                    // Select Options
                    results.NumberOfFactors = boxParams.NumberOfFactors;
                    // The boolean options become 1 or 0 because the results dialog exposes these
                    // flags as integers.
                    results.VectorsToOrigin = resultsParams.VectorPoint ? 1 : 0;
                    results.DrawUnitCircle = resultsParams.UnitCircle ? 1 : 0;

                    // Show Points By:
                    if (resultsParams.VariableNames)
                    {
                        results.ShowVariableNamesInPlots = 1;
                    }
                    else if (resultsParams.VariableNumbers)
                    {
                        results.ShowVariableNumbersInPlots = 1;
                    }
                    else if (resultsParams.NamesNumbers)
                    {
                        results.DontLabelPointsInPlots = 1;
                    }


                    // As with the variable labels above, only the first true option in this chain
                    // is applied, so the case-label options are treated as mutually exclusive.
                    if (resultsParams.CaseNames)
                    {
                        results.ShowCaseNamesInPlots = 1;
                    }
                    else if (resultsParams.CaseNamesNumber)
                    {
                        results.DontLabelCasesInPlots = 1;
                    }
                    else if (resultsParams.CaseNumbers)
                    {
                        results.ShowCaseNumbersInPlots = 1;
                    }
                    else if (resultsParams.GroupingLabels)
                    {
                        results.ShowGroupLabelsInPlots = 1;
                    }

                    // Plotted cases are filtered by this squared-cosine threshold, copied straight
                    // from the results settings.
                    results.PlotCasesWithCosSqrGreaterEqual = resultsParams.PlotCasesSum;



                    // Summary results (display only numbers and text) START
                    if (resultsParams.FactorCoordinatesOfvariables || Parameters.OutputDocumentType == PCCAOutDocTypes.scFactorCoornidatesOfVariables)
                    {
                        // Each document is fetched once and used twice if needed: as the
                        // downstream output when OutputDocumentType names it, and in the results
                        // collection when its option is checked. OutputDocumentType holds one
                        // value and every block tests a different constant, so ppOutputData is
                        // assigned at most once.
                        var Selections = results.Summary;

                        if (Parameters.OutputDocumentType == PCCAOutDocTypes.scFactorCoornidatesOfVariables)
                            ppOutputData = ModelBase.GenerateDownstreamDoc(Selections);

                        if (resultsParams.FactorCoordinatesOfvariables)
                            pResultsDocs.Add(Selections);
                        Selections = null;
                    }
                    // Summary results (display only numbers and text) END

                    if (resultsParams.FactorCoordinatesOfCases || Parameters.OutputDocumentType == PCCAOutDocTypes.scFactorCoornidatesOfCases)
                    {
                        // A document is fetched when either its option or the output type asks for
                        // it, even when only one of the two needs it.
                        var Predicted = results.FactorCoordinates;
                        if (Parameters.OutputDocumentType == PCCAOutDocTypes.scFactorCoornidatesOfCases)
                            ppOutputData = ModelBase.GenerateDownstreamDoc(Predicted);

                        if (resultsParams.FactorCoordinatesOfCases)
                            pResultsDocs.Add(Predicted);
                        Predicted = null;
                    }

                    // Eigen Values
                    if (resultsParams.EigenValues)
                    {
                        // This and the following simple blocks add a document only when its option
                        // is checked, and none of them feed the downstream output.
                        pResultsDocs.Add(results.Eigenvalues);
                    }

                    //ScreePlot
                    if (resultsParams.ScreePlot)
                    {
                        pResultsDocs.Add(results.ScreePlot);
                    }

                    // Select PlotOfLoadings2d

                    if (boxParams.NumberOfFactors >= 2)
                    {
                        // With exactly two factors the loadings plot is added without choosing a
                        // pair. With more factors a pair must be chosen from both lists first.
                        if (boxParams.NumberOfFactors == 2 && resultsParams.PlotFactorVariableCoordinated2D)
                        {
                            pResultsDocs.Add(results.PlotOfLoadings2D);
                        }
                        else if (boxParams.NumberOfFactors >= 2 && resultsParams.PlotFactorVariableCoordinated2D
                                 && resultsParams.FactorVariableListSelectIndex1 != -1
                                 && resultsParams.FactorVariableListSelectIndex2 != -1)
                        {
                            // The list indexes are zero-based and the analysis expects 1-based
                            // factor numbers. Indexes 0 and 2 become "1 | 3".
                            string selection = String.Format("{0} | {1}", resultsParams.FactorVariableListSelectIndex1 + 1, resultsParams.FactorVariableListSelectIndex2 + 1);
                            results.ResultsSelection = selection;
                            results.ResultsSelectionOption = "0";   //Loading1xLoadings2 = 0
                            pResultsDocs.Add(results.PlotOfLoadings2D);
                        }
                    }

                    // The cases plot also needs at least two factors, and it is added whenever its
                    // option is checked.
                    if (boxParams.NumberOfFactors >= 2)
                    {
                        if (resultsParams.PlotFactorCasesCoordinated2D)
                        {
                            // When no pair was chosen, the plot is requested with whatever
                            // selection the results dialog currently holds, which may be the pair
                            // just set for the loadings plot.
                            if (resultsParams.FactorCaseListSelectIndex1 != -1
                                && resultsParams.FactorCaseListSelectIndex2 != -1)
                            {
                                string selection = String.Format("{0} | {1}", resultsParams.FactorCaseListSelectIndex1 + 1, resultsParams.FactorCaseListSelectIndex2 + 1);
                                results.ResultsSelection = selection;
                                results.ResultsSelectionOption = "0";   //Loading1xLoadings2 = 0
                            }
                            pResultsDocs.Add(results.PlotOfCases2D);
                        }
                    }


                    // Factor coordinates
                    if (resultsParams.FactorVariableCorrelations)
                    {
                        pResultsDocs.Add(results.FactorVariableCorrelations);
                    }
                    // Communalities are controlled by the option spelled Cummunalities in the
                    // results settings.
                    if (resultsParams.Cummunalities)
                    {
                        pResultsDocs.Add(results.Communalities);
                    }
                    // These three blocks follow the same pattern as the factor-coordinate blocks:
                    // downstream output when OutputDocumentType matches, results collection when
                    // the option is checked.
                    if (resultsParams.ContributionVariable || Parameters.OutputDocumentType == PCCAOutDocTypes.scContributionsOfVariables)
                    {
                        var BoxCoxVariables = results.ContributionsOfVariables;
                        if (Parameters.OutputDocumentType == PCCAOutDocTypes.scContributionsOfVariables)
                            ppOutputData = ModelBase.GenerateDownstreamDoc(BoxCoxVariables);

                        if (resultsParams.ContributionVariable)
                            pResultsDocs.Add(BoxCoxVariables);
                        BoxCoxVariables = null;
                    }
                    if (resultsParams.EigenVectors)
                    {
                        pResultsDocs.Add(results.EigenVectors);
                    }
                    if (resultsParams.FactorScore)
                    {
                        pResultsDocs.Add(results.FactorScores);
                    }
                    if (resultsParams.FactorScoreCoefficients)
                    {
                        pResultsDocs.Add(results.FactorScoreCoefficients);
                    }
                    if (resultsParams.ContributionCases || Parameters.OutputDocumentType == PCCAOutDocTypes.scContributionsOfCases)
                    {
                        var diagnostics = results.ContributionsOfCases;
                        if (Parameters.OutputDocumentType == PCCAOutDocTypes.scContributionsOfCases)
                            ppOutputData = ModelBase.GenerateDownstreamDoc(diagnostics);

                        if (resultsParams.ContributionCases)
                            pResultsDocs.Add(diagnostics);
                        diagnostics = null;
                    }
                    if (resultsParams.Cosine || Parameters.OutputDocumentType == PCCAOutDocTypes.scCosineSquared)
                    {
                        var diagnCorr = results.CosineSquared;
                        if (Parameters.OutputDocumentType == PCCAOutDocTypes.scCosineSquared)
                            ppOutputData = ModelBase.GenerateDownstreamDoc(diagnCorr);

                        if (resultsParams.Cosine)
                            pResultsDocs.Add(diagnCorr);
                        diagnCorr = null;
                    }
                    // Saving case statistics sets only the results dialog's ResultsVariables and a
                    // statistic flag, and adds no document. Coordinates take precedence over
                    // scores.
                    if (resultsParams.SaveCaseStatistics)
                    {
                        // An empty target-variable string leaves ResultsVariables at the dialog's
                        // current value.
                        if (!String.IsNullOrEmpty(resultsParams.SaveCaseStatisticsResultsVariables))
                        {
                            results.ResultsVariables = resultsParams.SaveCaseStatisticsResultsVariables;
                        }
                        if (resultsParams.SaveCaseStatsFactorCoordinates)
                        {
                            results.SaveCaseStatsFactorCoordinates = 1;
                        }
                        else if (resultsParams.SaveCaseStatsFactorScores)
                        {
                            results.SaveCaseStatsFactorScores = 1;
                        }
                    }

                    // Descriptive statistic
                    if (resultsParams.SummaryDescriptive)
                    {
                        pResultsDocs.Add(results.SummaryDescriptiveStatistics);
                    }
                    if (resultsParams.CorrelationMatrix)
                    {
                        pResultsDocs.Add(results.Correlations);
                    }
                    if (resultsParams.InverseCorrelation)
                    {
                        pResultsDocs.Add(results.InverseCorrelationMatrix);
                    }
                    if (resultsParams.CovarianceMatrix)
                    {
                        pResultsDocs.Add(results.Covariances);
                    }
                    if (resultsParams.InverseCovariance)
                    {
                        pResultsDocs.Add(results.InverseCovarianceMatrix);
                    }
                    if (resultsParams.SaveCorrelations)
                    {
                        pResultsDocs.Add(results.SaveCorrelations);
                    }
                    if (resultsParams.SaveCovariances)
                    {
                        pResultsDocs.Add(results.SaveCovariances);
                    }

                    // Include in plots selections
                    if (resultsParams.AllCases)
                    {
                        // As with the other chains, only the first true option in this one is
                        // applied.
                        results.IncludeInPlotsAllCases = 1;
                    }
                    else if (resultsParams.ActiveCasesOnly)
                    {
                        results.IncludeInPlotsActiveCases = 1;
                    }
                    else if (resultsParams.SuplimentaryCasesOnly)
                    {
                        results.IncludeInPlotsSupplementaryCases = 1;
                    }

                    if (resultsParams.HistogramPlot)
                    {
                        pResultsDocs.Add(results.Histograms);
                    }
                    if (resultsParams.NormalProbPlot)
                    {
                        pResultsDocs.Add(results.NormalProbabilityPlots);
                    }
                    // The box plot is requested only when the option is checked and at least one
                    // variable name is stored.
                    if (resultsParams.BoxWhiskerPlot && boxParams.BoxPlot != null && boxParams.BoxPlot[0] != null)
                    {
                        // ResultsVariables is shared with the case-statistics, scatter and surface
                        // requests. Each one sets it right before fetching its own document, so
                        // that order must be kept.
                        string resultsVariables = string.Format("{0}", VariableNamesToMacroString(boxParams.BoxPlot, DataMiner, pThisNode));
                        results.ResultsVariables = resultsVariables;

                        // Box types 1 to 4 map directly to ResultsOption 1 to 4. When none is set,
                        // the dialog keeps its current option.
                        if (resultsParams.BoxWhiskerType1)
                            results.ResultsOption = 1;
                        else if (resultsParams.BoxWhiskerType2)
                            results.ResultsOption = 2;
                        else if (resultsParams.BoxWhiskerType3)
                            results.ResultsOption = 3;
                        else if (resultsParams.BoxWhiskerType4)
                            results.ResultsOption = 4;

                        pResultsDocs.Add(results.BoxWhiskerPlot);
                    }
                    // Both stored lists are converted to a macro string and joined with " | ",
                    // first list first.
                    if (resultsParams.ScatterPlot2D && boxParams.ScatterPlot2DVariable1 != null
                        && boxParams.ScatterPlot2DVariable1[0] != null)
                    {
                        string resultsVariables = string.Format("{0} | {1}", VariableNamesToMacroString(boxParams.ScatterPlot2DVariable1, DataMiner, pThisNode),
                                                        VariableNamesToMacroString(boxParams.ScatterPlot2DVariable2, DataMiner, pThisNode));
                        results.ResultsVariables = resultsVariables;
                        pResultsDocs.Add(results.Scatterplot2D);
                    }
                    // The three stored lists are joined in order 1, 2, 3, which matches the order
                    // in which the 3D handler stored them.
                    if (resultsParams.ScatterPlot3D && boxParams.ScatterPlot3DVariable1 != null
                        && boxParams.ScatterPlot3DVariable1[0] != null)
                    {
                        string resultsVariables = string.Format("{0} | {1} | {2}",
                                                            VariableNamesToMacroString(boxParams.ScatterPlot3DVariable1, DataMiner, pThisNode),
                                                            VariableNamesToMacroString(boxParams.ScatterPlot3DVariable2, DataMiner, pThisNode),
                                                            VariableNamesToMacroString(boxParams.ScatterPlot3DVariable3, DataMiner, pThisNode));
                        results.ResultsVariables = resultsVariables;
                        pResultsDocs.Add(results.Scatterplot3D);
                    }
                    // The surface plot follows the same three-list rule as the 3D scatterplot.
                    if (resultsParams.SurfacePlot && boxParams.SurfacePlotVariable1 != null
                        && boxParams.SurfacePlotVariable1[0] != null)
                    {
                        string resultsVariables = string.Format("{0} | {1} | {2}",
                                                            VariableNamesToMacroString(boxParams.SurfacePlotVariable1, DataMiner, pThisNode),
                                                            VariableNamesToMacroString(boxParams.SurfacePlotVariable2, DataMiner, pThisNode),
                                                            VariableNamesToMacroString(boxParams.SurfacePlotVariable3, DataMiner, pThisNode));
                        results.ResultsVariables = resultsVariables;
                        pResultsDocs.Add(results.SurfacePlot);
                    }
                }
                else
                    throw new Exception(ErrorMessages.ERROR_NODEPVAR_SELECTED);
            }
            catch (Exception ex)
            {
                // Every failure reaches the caller as a plain Exception that carries only the
                // original message.
                throw new Exception(ex.Message);
            }
            finally
            {

                // The analysis is closed on every path. From the results dialog, the first GoBack
                // returns to the definition dialog, and the second test then steps back once more
                // before Close.
                if (analysis != null)
                {
                    if (analysis.Dialog != null)
                    {
                        if (analysis.Dialog is FacAdvancedPCAResults)
                            analysis.GoBack();
                        if (analysis.Dialog is FacAdvancedPCADefinition)
                            analysis.GoBack();
                        if (analysis != null)
                        {
                            // Close runs only when the analysis still reports a dialog. Clearing
                            // the variable drops this method's last reference before the
                            // collection below.
                            analysis.Close();
                            analysis = null;
                        }
                    }
                }

                // Forcing a collection and waiting for finalizers lets COM wrappers left
                // unreferenced by this run be finalized before the method returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();

            }
        }

        #endregion
    }
}
