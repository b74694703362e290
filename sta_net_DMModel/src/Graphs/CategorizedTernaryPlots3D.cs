/*
 * Sets up and runs a statistics-package graph node that draws categorized ternary plots, with four
 * plotted variables and one category variable. Edit works on a copy of the node's view model, and
 * the dialog handlers below write into that copy: they choose variables and category codes, build
 * multiple subsets, check histogram boundaries and pick case labels. Only when the setup window
 * closes with OK does the copy replace the stored parameters. ExecuteModelBase then creates a
 * ternary plot analysis and copies each specification into its dialog. It adds the resulting
 * graphs to the results collection and returns no output dataset.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.Graphs
{
    using STATISTICA;
    using STATISTICADataMiner;
    using System;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Runtime.InteropServices;    
    using AlreRen.DataMinerNodes.Model.Support;
    using AlreRen.DataMinerNodes.View;
    using AlreRen.DataMinerNodes.ViewModel;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
    using System.Reflection;
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
    using CategorizedTernaryPlots3DViewModel = AlreRen.DataMinerNodes.ViewModel.CategorizedTernaryPlots3D;
    using CategorizedTernaryPlots3DView = AlreRen.DataMinerNodes.View.CategorizedTernaryPlots3D;

    /// <summary>
    /// Exposed to COM under a fixed GUID; ClassInterfaceType.None means COM clients reach the
    /// object only through the interfaces it implements, not through a generated class interface.
    /// </summary>
    [ComVisible(true), Guid("c9e2a414-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class CategorizedTernaryPlots3D : GraphsModelBase, IModelUnitTesting, IDMNode, ICategorizedTernaryPlots3DModel
    {
        /// <summary>
        /// Typed view of the base class's _Parameters field, so the getter throws
        /// InvalidCastException if that field holds any other view-model type.
        /// </summary>
        CategorizedTernaryPlots3DViewModel Parameters
        {
            get { return (CategorizedTernaryPlots3DViewModel)this._Parameters; }
            set { this._Parameters = value; }
        }

        /// <summary>
        /// Builds a new, default view model on every read instead of returning a cached one.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new CategorizedTernaryPlots3DViewModel(); }
        }

        /// <summary>
        /// Places the node among analysis nodes.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Gives the same GUID as the class attribute, written in braced string form.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a414-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Displays the variable selection dialog and loads the selected variables into the model.
        /// </summary>       
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // The caller may pass either the specification object itself or a view model that
            // holds one, so the runtime type decides how Spec is reached.
            Type viewmodeltype = e.Parameters.GetType();
            CategorizedTernaryPlots3DSpec Spec;
            // A subclass of GraphsCommonSpecifications is cast straight to the specification type.
            // Any other object has its "Specifications" property read through reflection.
            if (viewmodeltype.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                Spec = (CategorizedTernaryPlots3DSpec)e.Parameters;
            }
            else
            {
                // Reflection lets any view model with a public Specifications property be handled,
                // without this method naming its type.
                Spec = (CategorizedTernaryPlots3DSpec)viewmodeltype.GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            /*
            Values for the variable types in the Select Variable dialog
            1 = Nominal
            2 = Continuous
             */

            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                bool transposed;
                InputSpreadsheet data;
                try
                {
                    // Get the structure of first input data set - with the descriptions of all variables
                    data = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out transposed);
                }
                catch (Exception)
                {
                    data = null;
                }

                // The structure is null either because the helper returned null or because it
                // threw and the catch replaced the exception with null; both cases end in the same
                // error message.
                if (data == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                long totalVariables = data.NumberOfVariables;

                // The native handle of the WPF window that holds the sender becomes the owner of
                // the native selection dialog, which keeps the dialog modal to that window.
                IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // The current selections are passed by ref, so the dialog opens with them
                // preselected and writes the user's new choice back into the same objects.
                object firstVariable = Spec.FirstVariableString;
                object secondVariable = Spec.SecondVariableString;
                object thirdVariable = Spec.ThirdVariableString;
                object fourthVariable = Spec.FourthVariableString;
                object fifthVariable = Spec.FifthVariableString;

                // show Select Variable dialog for the node
                do
                {
                    // Five slots, one for each axis, the value and the category. The category slot
                    // passes 1 where the four others pass 2, matching the nominal and continuous
                    // codes listed above. Returning false, as on cancel, leaves Spec untouched.
                    // The loop reopens the dialog until every slot names at least one variable.
                    if (!this.DataMinerHelper.VarSelDialog5(this.ThisNodePtr, 1, (int)windowHandle, FLAGFOR_VARIABLE_DIALOG,
                        true, null, Resource.ID_SELECT_CATEGORIZEDTERNARYPLOTS3DVARS,
                        Resource.ID_XLABEL, (short)2, 1, (short)1, ref firstVariable,
                        Resource.ID_YLABEL, (short)2, 1, (short)1, ref secondVariable,
                        Resource.ID_ZLABEL, (short)2, 1, (short)1, ref thirdVariable,
                        Resource.ID_VLABEL, (short)2, 1, 1, ref fourthVariable,
                        Resource.ID_CATEGORYVAR, (short)1, (short)1, (short)1, ref fifthVariable))
                    {
                        return;
                    }
                }
                while ((NumberOfVariablesSpecifiedBy(firstVariable) <= 0) || (NumberOfVariablesSpecifiedBy(secondVariable) <= 0) || (NumberOfVariablesSpecifiedBy(thirdVariable) <= 0) || (NumberOfVariablesSpecifiedBy(fourthVariable) <= 0) || (NumberOfVariablesSpecifiedBy(fifthVariable) <= 0));

                // The display reset runs before the new strings are stored, so display settings
                // tied to the old selection do not carry over to the new variables.
                Spec.ResetDisplayOnVariableSelection();
                // The as cast stores null rather than throwing if the dialog returned something
                // other than a string.
                Spec.FirstVariableString = firstVariable as string;
                Spec.SecondVariableString = secondVariable as string;
                Spec.ThirdVariableString = thirdVariable as string;
                Spec.FourthVariableString = fourthVariable as string;
                Spec.FifthVariableString = fifthVariable as string;
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Shows the Codes selection dialog and appends the selected codes to model.
        /// </summary>
       public void _Parameters__SelectFirstVariableCode(object sender, EventArgs e)
        {
            // The event arguments carry the view-model copy being edited, so codes chosen here
            // change only that copy until Edit accepts it.
            CategorizedTernaryPlots3DViewModel modelData = (CategorizedTernaryPlots3DViewModel)((ViewModelEventArgs)e).Parameters;
            bool transposed;
            DataMinerHelper.GetInputDatasetStructure(this.ThisNodePtr, 1, out transposed);
            // Codes saved earlier go into the dialog as its starting selection and come back
            // through the same variable.
            string savedCodes = modelData.Specifications.FifthVariableCode;
            Window parent = FindParent<Window>((FrameworkElement)sender);
            // The window handle is cast to int because the codes dialog takes a 32-bit handle.
            int windowHandle = (int)new WindowInteropHelper(parent).Handle;
            int[] freqColumnIndex;
            try
            {
                // Converting variable selection in the form of <1><2> into arrays
                freqColumnIndex = this.VariablesStringToIntegerArray(modelData.Specifications.FifthVariableString);
                // The category selection is held as a string such as "<1><2>". Parsing it gives
                // 1-based variable indexes, and an empty result counts as no category variable
                // chosen.
                if ((freqColumnIndex == null) || (freqColumnIndex.Length == 0))
                {
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
                }

            }
            catch (Exception exception)
            {
                // The resource text and the exception message are joined with a newline, so both
                // parse failures and a missing selection show the same heading.
                string Message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, exception.Message);
                ShowErrorMessage(parent, Message);
                return;
            }
            // 1 variable will be selected
            freqColumnIndex = new int[1] { freqColumnIndex[0] };
            // Get codes from the active data
            new int[freqColumnIndex.Length].Populate(2);
            // Only the first index of the category selection is kept just above. A string like
            // "<4><7>" therefore opens the codes dialog for variable 4 alone, and the filter array
            // holds 500 for that single entry.
            int[] filter = new int[freqColumnIndex.Length]; filter.Populate(500);

            // show Codes Selection dialog
            if (this.DataMinerHelper.CodesSelectionDialog(
                this.ThisNodePtr, // object STATISTICA data set
                1, // 1-based data source index
                windowHandle, // dialog owner window handle
                Resource.ID_CATEGORYCODES_TITLE, // dialog title
                (short)0,
                // freqColumnIndex must be 0-based array of 1-based indexes of variables in the active spreadsheet
                freqColumnIndex,
                1,
                // filter must be 0-based array of variables (types) in the array above
                filter,
                int.MinValue, // start and end case numbers (1-based)
                int.MaxValue,
                ref savedCodes))
            {
                // The codes are written back only when the dialog reports success. A cancelled
                // dialog keeps the previously stored codes.
                modelData.Specifications.FifthVariableCode = savedCodes;
            }
        }

        /// <summary>
        /// Event handler for 'Advanced -> Sub-Sets / Preview'
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // Changes made here apply to the view-model copy open in the setup window.
            CategorizedTernaryPlots3DViewModel modelData = (CategorizedTernaryPlots3DViewModel)((ViewModelEventArgs)e).Parameters;
            bool transposed;

            // With no input data source connected, the error is shown and nothing changes.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet data;
                try
                {
                    data = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out transposed);
                }
                catch (Exception)
                {
                    data = null;
                }

                if (data == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Starts from the stored subset definition, or from an empty string when none
                // exists, so the subset dialog opens with the earlier definition.
                object textFileString = ""; // MULTIPLE_SUBSETS TextFileString
                if (modelData.Specifications.MultipleSubsets != null)
                {
                    textFileString = modelData.Specifications.MultipleSubsets.TextFileString;
                }
                // The support routine takes every argument as a by-ref object, so the spreadsheet
                // and the flag are boxed into object locals first.
                object data1 = data; // InputSpreadsheet data,
                object closeDialog = ""; //  bool closeDialog
                // The routine writes the edited subset definition back into textFileString.
                SupportFunctions.MultSubsetDataMinerNode(ref data1, ref textFileString, ref closeDialog);
                // A non-empty result is kept, creating the subset holder on first use. An empty or
                // null result removes the subset settings altogether by setting them to null.
                if ((textFileString != null) && ((string)textFileString != ""))
                {
                    if (modelData.Specifications.MultipleSubsets == null)
                    {
                        modelData.Specifications.MultipleSubsets = new MultipleSubsetCondition();
                    }
                    modelData.Specifications.MultipleSubsets.TextFileString = (string)textFileString;
                }
                else
                {
                    modelData.Specifications.MultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Event handler for 'OK button' in the Histogram Boundaries dialog window
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            CategorizedTernaryPlots3DViewModel modelData = (CategorizedTernaryPlots3DViewModel)((ViewModelEventArgs)e).Parameters;
            // The range form of the display text, e.g. min 0, interval 5 and max 20 give "0 / 5 /
            // 20". It is replaced by the cleaned list text when list mode is used.
            string boundary_display = string.Format("{0} / {1} / {2}", modelData.Specifications.BoundaryMin, modelData.Specifications.BoundaryInterval, modelData.Specifications.BoundaryMax);
            string boundary_text = modelData.Specifications.BoundaryText;
            // Two modes: a min/interval/max range, or a free list of boundary values in
            // BoundaryText.
            if (modelData.Specifications.SpecifyBoundaryRange)
            {
                // Equal min and max pass the check; only a min above the max is refused.
                if (modelData.Specifications.BoundaryMin > modelData.Specifications.BoundaryMax)
                {
                    AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    // Returning before the close call keeps the boundary dialog open so the user
                    // can correct the values.
                    return;
                }
            }
            else
            {
                // Spaces, New line characters in the text file removal
                if (string.IsNullOrEmpty(boundary_text))
                {
                    // Empty or null text cannot define any boundary, so the dialog stays open.
                    AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES); // Cannot execute. There is not enough data in the file.
                    return;
                }
                // Each line break is read as a space, so numbers on adjacent lines stay apart,
                // e.g. "1\n2" gives the two values 1 and 2.
                boundary_text = boundary_text.Replace("\n", " ").Replace("\r", " ");
                // Splitting on single spaces gives empty tokens wherever spaces are doubled or a
                // line ended in "\r\n". The loop skips those empty tokens.
                string[] result = boundary_text.Split(' ');

                // min holds the previous value read, not a true minimum, and First stops the first
                // value from being compared with the starting 0.0.
                double val = 0.0;
                double min = 0.0;
                bool First = true;
                // Trimming only removes outer spaces from the text that is stored and displayed.
                // Inner runs of spaces stay in that text.
                boundary_text = boundary_text.Trim();
                // For "1 2 2 5" every token parses and no value is below the one before it, so the
                // list is accepted. For "3 1" the check fails at 1.
                foreach (string num in result)
                {
                    if (!string.IsNullOrEmpty(num))
                    {
                        // The pattern also matches lone signs or a bare "." or "E", which
                        // double.TryParse then rejects in the same test.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(num, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(num, out val))
                        {
                            // The first bad token ends the check with an error, and nothing is
                            // written to the specifications.
                            AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER); // Input contains invalid number.
                            return;
                        }
                        // Equal neighbours are allowed, so the order only has to be
                        // non-decreasing.
                        if ((val < min) && (!First))
                        {
                            AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER); // Invalid boundary definitions, must be in ascending order.
                            return;
                        }
                        min = val;
                        First = false;
                    }
                }
                // Truncated, no spaces, no new lines.
                boundary_display = boundary_text;
                // Stored only after every token passed, so BoundaryText never holds a list that
                // failed the check.
                modelData.Specifications.BoundaryText = boundary_text;
            }

            // The sender's parent window is the boundary dialog itself. Setting DialogResult true
            // before closing tells ShowDialog that OK was pressed.
            Window CurrentWindow = FindParent<Window>((FrameworkElement)sender);
            if (CurrentWindow != null)
            {
                CurrentWindow.DialogResult = true;
                CurrentWindow.Close();
            }

            // The display text is recorded even if no parent window was found. All three
            // TextDisplay parts get the same string.
            modelData.Specifications.AdvPreviousBoundaryDisplay = new TextDisplay(boundary_display, boundary_display, boundary_display);
        }

        /// <summary>
        /// Event handler for Histogram Boundaries dialog (Case Weight / Boundaries / Advanced -> Boundaries)
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            // Runs inside the setup window, so modelData here is the copy that Edit is editing.
            CategorizedTernaryPlots3DViewModel modelData = (CategorizedTernaryPlots3DViewModel)((ViewModelEventArgs)e).Parameters;
            Window parent = FindParent<Window>((FrameworkElement)sender);
            HistogramBoundary BD = new HistogramBoundary();
            // The boundary dialog binds to the same view model, so its OK handler above writes
            // straight into this copy.
            BD.DataContext = modelData;
            BD.Owner = parent;
            // Shown modally, owned both by the WPF parent and by the node's native parent window
            // handle.
            BD.ShowDialog(this.HWNDParent, this);
        }

        /// <summary>
        /// Event handler for Select Variables (Case Labels) dialog (Advanced -> Labels -> Select Variables)
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // The chosen case-label variables are stored as names in the view-model copy.
            CategorizedTernaryPlots3DViewModel modelData = (CategorizedTernaryPlots3DViewModel)((ViewModelEventArgs)e).Parameters;
            bool transposed;
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet data;
                try
                {
                    data = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out transposed);
                }
                catch (Exception)
                {
                    data = null;
                }

                if (data == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                long totalVariables = data.NumberOfVariables;

                // The current list is passed by ref as the dialog's starting selection.
                object varListObject = modelData.Specifications.CaseLabelVariableList;
                IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                // Sometimes when the user select one variable with pressing ok button, the return of this function is empty rather than vaiable that
                // user just selected, try looping the dialog codes until a variable is selected.
                do
                {
                    // One variable is requested. Cancelling returns at once and keeps the earlier
                    // list, while a null result reopens the dialog as the comment above explains.
                    if (!this.DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1,
                               (int)windowHandle,
                               (short)1, null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, (short)0, 1, ref varListObject))
                    {
                        return;
                    }
                }
                while (varListObject == null);
                // The dialog returns variable indexes. Names are stored instead, looked up in the
                // input spreadsheet's structure.
                int[] SelectedVariables = SupportFunctions.ConvertToArray<int>(varListObject);
                int Count = SelectedVariables.Length;
                modelData.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(SelectedVariables, data, 0);
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Displays the setup window for the node, and stores the changes in the model when the user clicks OK.
        /// </summary>
        /// <param name="bChangesMade">true, if changes were accepted by the user.</param>
        /// <param name="bOutputDatasetChanged">true, if the number of variables, or their format in the output dataset changed due to accepting the changes in Edit.</param>
        protected override void Edit(out Boolean bChangesMade, out Boolean bOutputDatasetChanged)
        {
            // Both out flags start false, so a cancelled dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // Editing a copy means a cancelled dialog leaves the stored parameters exactly as they
            // were.
            CategorizedTernaryPlots3DViewModel ParametersCopy = (CategorizedTernaryPlots3DViewModel)this.Parameters.CreateCopy();
            // The node's handlers are wired to the copy's commands, so the dialog handlers above
            // receive that copy in their event arguments.
            ParametersCopy.WireCommands(this);
            CategorizedTernaryPlots3DView view = new CategorizedTernaryPlots3DView();
            // Set the model to edit to the copy
            view.DataContext = ParametersCopy;
            // Display the dialog, passing the owner window to determine the modality
            bool? result = view.ShowDialog(this.HWNDParent, this);
            // ShowDialog returns a nullable bool, and only an explicit true counts as OK.
            if ((result.HasValue) && (result.Value))
            {
                // The user pressed OK, so set the results to the parameters copy
                this.Parameters = (CategorizedTernaryPlots3DViewModel)view.DataContext;
                // Any accepted edit is reported as changing the output dataset as well, whether or
                // not the variables actually changed.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Executes the node and generates output.
        /// </summary>       
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // The node never sets an output dataset, so ppOutputData stays null on every path and
            // the graphs are its only result.
            ppOutputData = null;


            // Always give preference to the first dataset specified by the incoming link.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                // Anything that is not a single-dimension array, including null, ends execution
                // with no graphs.
                return;
            }

            InputDescriptor inputDescriptor = null;
            // Only an array with exactly one element supplies an input. With two or more,
            // inputDescriptor stays null when the analysis is created.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // The element is read at the array's lower bound rather than at index 0, because
                // arrays coming from COM need not start at zero.
                inputDescriptor = (InputDescriptor)(((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)));
            }

            // Creates the ternary plot analysis on the node's application and casts its dialog to
            // the ternary type so the settings below can be set.
            var analysis = (Analysis)pThisNode.Application.Analysis(AnalysisIdentifier.ternaryplots, inputDescriptor);
            var analysisDialog = (TernaryPlot)analysis.Dialog;

            // Variables
            string Vars = string.Format("{0} | {1} | {2} | {3} ",
                Parameters.Specifications.FirstVariableString,
                Parameters.Specifications.SecondVariableString,
                Parameters.Specifications.ThirdVariableString,
                Parameters.Specifications.FourthVariableString);
            // The four variable strings are joined with " | ", e.g. "<1> | <2> | <3> | <4> ", and
            // the category variable goes to the category separately.
            analysisDialog.Variables = Vars;
            string CategoryOne = string.Format("{0} ", Parameters.Specifications.FifthVariableString);
            // A space is appended after the category variable string, matching the trailing space
            // on the variables list.
            analysisDialog.CategoryOne.Variable = CategoryOne;

            // Case weights and then selection conditions are applied to the analysis. Both are
            // told whether to reuse the previous variable selection.
            CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            // Case Selection Conditions
            SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // Graph Types
            int choiceIndex = Parameters.Specifications.GraphTypesIndex;
            // Index positions 0 to 5 follow the graph type choices in order; any other index
            // leaves the analysis default in place.
            switch (choiceIndex)
            {
                case 0:
                    analysisDialog.GraphType = TypeOfTernary.cpp_point;
                    break;
                case 1:
                    analysisDialog.GraphType = TypeOfTernary.cpp_line;
                    break;
                case 2:
                    analysisDialog.GraphType = TypeOfTernary.cpp_fittype;
                    break;
                case 3:
                    analysisDialog.GraphType = TypeOfTernary.cpp_contour;
                    break;
                case 4:
                    analysisDialog.GraphType = TypeOfTernary.cpp_map;
                    break;
                case 5:
                     analysisDialog.GraphType = TypeOfTernary.cpp_bubble;
                    break;
                default:
                    break;
            }

            // Fit Type
            if ((Parameters.Specifications.GraphTypesIndex == 2) || (Parameters.Specifications.GraphTypesIndex == 3) || (Parameters.Specifications.GraphTypesIndex == 4))
            {
                // Only fitted, contour and map graphs (indexes 2, 3 and 4) read the fit type
                // index. Every other graph type gets a linear fit.
                choiceIndex = Parameters.Specifications.FitTypeIndex;
                switch (choiceIndex)
                {
                    case 0:
                        analysisDialog.FitType = TypeOfTernaryFit.cpp_linearfit;
                        break;
                    case 1:
                        analysisDialog.FitType = TypeOfTernaryFit.cpp_quadfit;
                        break;
                    case 2:
                        analysisDialog.FitType = TypeOfTernaryFit.cpp_cubicfit;
                        break;
                    case 3:
                        analysisDialog.FitType = TypeOfTernaryFit.cpp_quarticfit;
                        break;
                    case 4:
                        analysisDialog.FitType = TypeOfTernaryFit.cpp_againtcenter;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // For point, line and bubble graphs the fit type is set to linear without looking
                // at the stored fit index.
                analysisDialog.FitType = TypeOfTernaryFit.cpp_linearfit;
            }

            // Ignore Cases
            if (Parameters.Specifications.IgnoreCases == true)
            {
                // The expected sum is set only when invalid-sum cases are ignored, and otherwise
                // keeps the analysis default.
                analysisDialog.IgnoreCaseWithInvalidSums = true;
                analysisDialog.ExpectedSum = (double)Parameters.Specifications.ExpectedSumNumUpDown;
            }
            else
            {
                analysisDialog.IgnoreCaseWithInvalidSums = false;
            }

            // Layout
            if ((Parameters.Specifications.GraphTypesIndex == 2) || (Parameters.Specifications.GraphTypesIndex == 3) || (Parameters.Specifications.GraphTypesIndex == 4))
            {
                // This option is not available for this graph type.
                analysisDialog.OverlaidCat = false;
            }
            else if (Parameters.Specifications.LayoutOverlaid == true)
            {
                // Fitted, contour and map graphs always force OverlaidCat off above. For the other
                // graph types it follows the layout setting.
                analysisDialog.OverlaidCat = true;
            }
            else
            {
                analysisDialog.OverlaidCat = false;
            }

            // Categories Group(GroupOne.Grouping)
            analysisDialog.CategoryOne.EnableCategory = true;

            // Interval Methods
            if (Parameters.Specifications.IntervalsIntegerMode == true)
            {
                // The interval modes are checked one after another and each writes CategoryType,
                // so if several flags were true the last one checked wins: subsets, then codes,
                // boundaries, categories, unique values and integer.
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.cpp_integer;
                if (Parameters.Specifications.IntervalAuto == true)
                {
                    analysisDialog.CategoryOne.AutoCategory = true;
                }
                else
                {
                    analysisDialog.CategoryOne.AutoCategory = false;
                }

            }

            if (Parameters.Specifications.IntervalsUniqueValues == true)
            {
                // If more than one sort flag is true, the last one checked wins, in the order
                // unsorted, ascending, descending.
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.cpp_unique;
                if (Parameters.Specifications.QuickUnsorted == true)
                {
                    analysisDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cpp_unsorted;
                }
                if (Parameters.Specifications.QuickAsc == true)
                {
                    analysisDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cpp_ascending;
                }
                if (Parameters.Specifications.QuickDesc == true)
                {
                    analysisDialog.CategoryOne.CatUniqueSort = CatUniqueSortOrder.cpp_descending;
                }
            }

            if (Parameters.Specifications.IntervalsCategories == true)
            {
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.cpp_categories;
                // The number of categories comes from the numeric spinner value.
                analysisDialog.CategoryOne.Categories = Parameters.Specifications.CategoriesNumUpDown;
            }
            if (Parameters.Specifications.IntervalsBoundaries == true)
            {
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.cpp_boundaries;
                if (Parameters.Specifications.SpecifyBoundaryRange)
                {
                    // The range is passed as "min/interval/max" with no spaces, e.g. "0/5/20". The
                    // spaced form is kept only for display in the boundary dialog.
                    double Min = Parameters.Specifications.BoundaryMin;
                    double Interval = Parameters.Specifications.BoundaryInterval;
                    double Max = Parameters.Specifications.BoundaryMax;

                    string Boundary = string.Format("{0}/{1}/{2}", Min, Interval, Max);
                    analysisDialog.CategoryOne.Boundary = Boundary;
                }
                else                
                {
                    // List mode passes the text checked by the boundary dialog, with line breaks
                    // already turned into spaces.
                    analysisDialog.CategoryOne.Boundary = Parameters.Specifications.BoundaryText;
                }

                // Index 0 means boundaries include the upper value (less or equal); any other
                // index means strictly less than.
                if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
                {
                    analysisDialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.cpp_lessequal;
                }
                else
                {
                    analysisDialog.CategoryOne.BoundaryDefinition = TypeBoundaryDef.cpp_lessthan;
                }
            }

            if (Parameters.Specifications.IntervalsCodes == true)
            {
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.cpp_codes;
                // Codes come from the codes dialog handler above.
                analysisDialog.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
            }

            if (Parameters.Specifications.IntervalsSubsets == true)
            {
                analysisDialog.CategoryOne.CategoryType = TypeOfCategory.cpp_subsets;
                // Subsets are sent only when a subset definition with conditions exists. Otherwise
                // the category type is set to subsets with no subset entries.
                if ((Parameters.Specifications.MultipleSubsets != null) &&
                    (Parameters.Specifications.MultipleSubsets.Conditions != null))
                {
                    int i = 0;
                    // i counts every condition, so each slot number matches the condition's
                    // position in the array, even for a condition whose type fits neither branch.
                    foreach (SubsetSelectionCondition condition in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        if ((condition.Type == TypeOfSubset.cpp_simple) || (condition.Type == TypeOfSubset.cpp_advanced))
                        {
                            // Simple and advanced conditions are sent as condition text.
                            analysisDialog.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                            analysisDialog.CategoryOne.set_MultipleSubsets(i, condition.ConditionInPlainString);
                        }
                        else if ((condition.Type == TypeOfSubset.cpp_shorthand) || (condition.Type == TypeOfSubset.cpp_step))
                        {
                            // Shorthand and step conditions are sent as case-number text instead.
                            analysisDialog.CategoryOne.set_MultipleSubsetsType(i, condition.Type);
                            analysisDialog.CategoryOne.set_MultipleSubsets(i, condition.CaseNumberInPlainString);
                        }
                        i++;
                    }
                }
            }

            // Graph Style
            analysisDialog.GraphStyle = Parameters.Specifications.UseGraphStyle;
            // Graph and document style flags are copied straight from the specifications.
            analysisDialog.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // Title
            analysisDialog.Options.Title = Parameters.Specifications.DisplayTitleText;

            // Footnote
            if (Parameters.Specifications.HistDisplayDefaultTitle == true)
            {
                // The title text is assigned above whatever this flag is; the flag only decides
                // whether the default title is shown.
                analysisDialog.Options.DisplayDefaultTitle = true;
            }
            else
            {
                analysisDialog.Options.DisplayDefaultTitle = false;
            }
            if (Parameters.Specifications.HistDisplayFootnote == true)
            {
                analysisDialog.Options.DisplayDefaultFootnote = true;
                // The footnote text is sent only when the footnote is on; otherwise the analysis
                // keeps its own footnote text.
                analysisDialog.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                analysisDialog.Options.DisplayDefaultFootnote = false;
            }

            // Title Location
            choiceIndex = Parameters.Specifications.TitleLocationIndex;
            // Indexes 0 to 3 pick frame, above, below or on-plot; other values leave the title
            // position unchanged.
            switch (choiceIndex)
            {
                case 0:
                    analysisDialog.Options.TitlePosition = PositionOfTitle.cpp_atframe;
                    break;
                case 1:
                    analysisDialog.Options.TitlePosition = PositionOfTitle.cpp_above;
                    break;
                case 2:
                    analysisDialog.Options.TitlePosition = PositionOfTitle.cpp_below;
                    break;
                case 3:
                    analysisDialog.Options.TitlePosition = PositionOfTitle.cpp_onplot;
                    break;
                default:
                    break;
            }

            // Labels
            choiceIndex = Parameters.Specifications.CaseLabelTypeIndex;
            switch (choiceIndex)
            {
                case 0: // None
                    analysisDialog.Options.DisplayCaseLabels = CaseLabelType.cpp_case_label_none;
                    break;
                case 1: // 'By Variable'
                    analysisDialog.Options.DisplayCaseLabels = CaseLabelType.cpp_case_label_variable;
                    // Stored variable names are turned back into a macro variable string against
                    // the current input, so the labels refer to the dataset being run.
                    analysisDialog.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2: // Case Num
                    analysisDialog.Options.DisplayCaseLabels = CaseLabelType.cpp_case_label_num;
                    break;
                default:
                    break;
            }

            // Whether labels are switched on is set apart from the label type chosen above.
            if (Parameters.Specifications.HistDisplayCaseLabels == true)
            {
                analysisDialog.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                analysisDialog.Options.DisplayCaseLabelsOnOff = false;
            }
            if (Parameters.Specifications.HistDisplayTextLabels == true)
            {
                analysisDialog.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                analysisDialog.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Axis Types
            switch (Parameters.Specifications.AxisTypesX)
            {
                // The stored scale types map one to one onto the X axis. A value outside these
                // five leaves the X axis at the analysis default, and the same holds for Y below.
                case ScaleType.cpp_axi_auto:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_X, ScaleType.cpp_axi_auto);
                    break;
                case ScaleType.cpp_axi_continuous:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_X, ScaleType.cpp_axi_continuous);
                    break;
                case ScaleType.cpp_axi_categorical:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_X, ScaleType.cpp_axi_categorical);
                    break;
                case ScaleType.cpp_axi_categoricalwithbreaks:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_X, ScaleType.cpp_axi_categoricalwithbreaks);
                    break;
                case ScaleType.cpp_axi_logarithmic:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_X, ScaleType.cpp_axi_logarithmic);
                    break;
                default:
                    break;
            }
            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.cpp_axi_auto:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_Y, ScaleType.cpp_axi_auto);
                    break;
                case ScaleType.cpp_axi_continuous:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_Y, ScaleType.cpp_axi_continuous);
                    break;
                case ScaleType.cpp_axi_categorical:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_Y, ScaleType.cpp_axi_categorical);
                    break;
                case ScaleType.cpp_axi_categoricalwithbreaks:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_Y, ScaleType.cpp_axi_categoricalwithbreaks);
                    break;
                case ScaleType.cpp_axi_logarithmic:
                    analysisDialog.Options.set_AxisType(ScaleAxis.cpp_Y, ScaleType.cpp_axi_logarithmic);
                    break;
                default:
                    break;
            }
            // No Option on GUI for AxisTypesBullet, AxisTypesColor so set them to default value.
            analysisDialog.Options.set_AxisType(ScaleAxis.cpp_Z, ScaleType.cpp_axi_auto);
            // The Z and T axes have no setting in the view model, so they are always set to
            // automatic scaling.
            analysisDialog.Options.set_AxisType(ScaleAxis.cpp_T, ScaleType.cpp_axi_auto);

            // Coordinate System
            choiceIndex = Parameters.Specifications.CoordinateSystemIndex;
            // 0 is cartesian and 1 polar; any other index leaves the coordinate system unchanged.
            switch (choiceIndex)
            {
                case 0:
                    analysisDialog.Options.CoordinateSystem = PlotCoordinate.cpp_cartesian;
                    break;
                case 1:
                    analysisDialog.Options.CoordinateSystem = PlotCoordinate.cpp_polar;
                    break;
                default:
                    break;
            }

            // Options XY axis Position
            choiceIndex = Parameters.Specifications.XYAxisPositionIndex;
            // Index 0 and index 1 choose the two XY orientations; other values are ignored.
            switch (choiceIndex)
            {
                case 0:
                    analysisDialog.Options.XYAxisPosition = PlotOrientation.cpp_pee;
                    break;
                case 1:
                    analysisDialog.Options.XYAxisPosition = PlotOrientation.cpp_landscape;
                    break;
                default:
                    break;
            }

            // Fit Expression in Title (Advanced/Options)
            choiceIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            // The fit expression goes to the plot title, the regression info or the docked area
            // for indexes 0, 1 and 2.
            switch (choiceIndex)
            {
                case 0:
                    analysisDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.cpp_plottitle;
                    break;
                case 1:
                    analysisDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.cpp_regressioninfo;
                    break;
                case 2:
                    analysisDialog.Options.DisplayFitExpressionInTitle = FitExpressionOption.cpp_plotdockedarea;
                    break;
                default:
                    break;
            }

            // Polynomial Order(Advanced / Options)
            choiceIndex = Parameters.Specifications.PolynomialOrderIndex;
            // Indexes 0 to 3 give linear, quadratic, cubic and the general polynomial order.
            switch (choiceIndex)
            {
                case 0:
                    analysisDialog.Options.PolynomialOrder = PolynomialOrderType.cpp_linear;
                    break;
                case 1:
                    analysisDialog.Options.PolynomialOrder = PolynomialOrderType.cpp_quadratic;
                    break;
                case 2:
                    analysisDialog.Options.PolynomialOrder = PolynomialOrderType.cpp_cubic;
                    break;
                case 3:
                    analysisDialog.Options.PolynomialOrder = PolynomialOrderType.cpp_polyofn;
                    break;
                default:
                    break;
            }

            // Log Base
            choiceIndex = Parameters.Specifications.LogBaseIndex;
            // Index 0 gives base-10 logarithms and index 1 natural logarithms.
            switch (choiceIndex)
            {
                case 0:
                    analysisDialog.Options.LogBase = LogOption.cpp_log_10;
                    break;
                case 1:
                    analysisDialog.Options.LogBase = LogOption.cpp_loge;
                    break;
                default:
                    break;
            }

            // ProgressBar
            choiceIndex = Parameters.Specifications.DisplayProgressBarIndex;
            // Index 0 turns the progress bar on and index 1 turns it off; other values keep the
            // default.
            switch (choiceIndex)
            {
                case 0:
                    analysisDialog.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    analysisDialog.Options.DisplayProgressBar = false;
                    break;
                default:
                    break;
            }

            // Sampling
            if (Parameters.Specifications.HistSamplingEnable)
            {
                // With sampling on, the count flag decides whether the subset is set by number of
                // cases or by percent; only the matching value is sent.
                analysisDialog.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    analysisDialog.Options.RandomSamplingMethod = MethodOfSubSampling.cpp_MethodOfSubSamp_Nristic;
                    analysisDialog.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    analysisDialog.Options.RandomSamplingMethod = MethodOfSubSampling.cpp_MethodOfSubSamp_AxAxfront;
                    analysisDialog.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                // Sampling off sends neither subset size nor percent.
                analysisDialog.Options.RandomSampling = false;
            }

            // Adding plots to results           
            pResultsDocs.Add(analysisDialog.Graphs);

            // The graphs have already been added to the results. KeepAlive holds the analysis
            // reachable until this point, and the forced collection with the finalizer wait lets
            // wrappers that are no longer referenced be finalized before the method returns.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }
    }
}
