/*
 * Builds a STATISTICA two-dimensional icon plot as a data-miner node, driven by settings held in
 * an IconPlots2D view model. Three dialog handlers read the structure of the node's first input
 * dataset, open selection dialogs with it, and write what the user picks back into the
 * specifications object: plotted variables, multiple-subset conditions and case-label variables.
 * Edit shows the main form on a copy of those settings and keeps the copy only when OK is pressed.
 * ExecuteModelBase then turns each stored index or flag into a property of the IconPlot dialog and
 * adds the resulting graphs to the results collection. Editing and execution share the base
 * class's _Parameters field through the Parameters property, so a run uses whatever Edit last
 * committed.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients can reach this
    /// object only through the interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]               // prevents creation of all unwanted GUIDs and class information entries in the type library
    [ComVisible(true)]                                      // Visibility of the type to managed code to clients
    [Guid("c9e2a3dd-3d45-11d4-9ff4-00c04fa0d540")]      // this trick explicitly specifies the GUID of the class          
    public class IconPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.Graphs.IIconPlots2DModel
    {  
        /// <summary>
        /// Typed view of the base class's _Parameters field; the getter casts, so it throws
        /// InvalidCastException if the field holds a view model of any other type.
        /// </summary>
        ViewModel.IconPlots2D Parameters { 
            get { return (ViewModel.IconPlots2D)_Parameters; } 
            // The setter stores the value without a type check; the getter's cast is the only
            // guard.
            set { _Parameters = value; } 
        }
        #region Node registration data
        /// ==========================================================================
        /// <summary>
        /// class (ViewModel) that holds array of current parameter settings for this instance of node
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters { get { return new ViewModel.IconPlots2D(); } }

        /// <summary>
        /// the place in the tree where this node can be "attached"
        /// </summary>
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        /// <summary>
        /// uniqie GUID identifier for this type of node; "CLSID" must match regex "^\{[\da-fA-F]{8}-([\da-fA-F]{4}-){3}[\da-fA-F]{12}\}$"... which result in "{00000000-0000-0000-0000-000000000000}"
        /// </summary>
        public string CLSID { get { return "{c9e2a3dd-3d45-11d4-9ff4-00c04fa0d540}"; } }
        /* used for variable selection in a dialog GUI */
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            // The runtime type decides how the specifications are found, because this handler can
            // receive either the specification object itself or a view model that wraps one.
            Type T = e.Parameters.GetType();
            ViewModel.IconPlots2DSpec ThisSpecifications;

            // Objects derived from GraphsCommonSpecifications are used directly; anything else
            // must expose a public Specifications property holding an IconPlots2DSpec, read here
            // by reflection, or the cast or property lookup fails.
            if (T.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                ThisSpecifications = (ViewModel.IconPlots2DSpec)e.Parameters;
            }
            else
            {
                ThisSpecifications = (ViewModel.IconPlots2DSpec)e.Parameters.GetType().GetProperty("Specifications").GetValue(e.Parameters, null);
            }

            bool FOkToContinue = false;
            // Only a node with at least one connected input data source gets the dialog; with
            // none, control falls through to the error message at the end of the method.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet sourceDataset;
                // Any exception from fetching the first input's structure is turned into a null
                // result, so a thrown error and a missing dataset both end in the same message
                // below.
                try
                {
                    sourceDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FOkToContinue);
                }
                catch (Exception)
                {
                    sourceDataset = null;
                }
                if (sourceDataset == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The dataset's variable count is passed to the dialog as the upper bound of the
                // selectable variable range.
                int inputVariableCount = sourceDataset.NumberOfVariables;
                // The dialog is owned by the WPF window that contains the clicked element, so
                // sender must be a FrameworkElement placed inside a Window.
                IntPtr parent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // The current selection string is passed in as an object so the dialog can
                // pre-select it and replace it through the ref parameter.
                object selectedVariables = ThisSpecifications.FirstVariableString as object;

                // The dialog is reopened for as long as it returns true without producing a usable
                // selection; once it returns false the loop ends and the specifications are left
                // unchanged.
                while (DataMinerHelper.VarSelDialog1(
                    ThisNodePtr,/* The pre and all the post analysis uses up one input data set. */
                    1,
                    (int)parent,
                    FLAGFOR_VARIABLE_DIALOG,
                    null,
                    Resource.ID_SELECT_ICONPLOTSVARS,
                    Resource.ID_VARIABLESVAR,
                    2,
                    0,
                    inputVariableCount,
                    ref selectedVariables))
                {
                    // A selection that resolves to zero or fewer variables reopens the dialog
                    // instead of being stored, so a confirmed empty choice never overwrites the
                    // previous list.
                    int numberOfIndices = NumberOfVariablesSpecifiedBy(selectedVariables);
                    if (numberOfIndices <= 0)
                        continue;

                    // The display reset runs before the new string is stored, so it happens only
                    // for a selection that passed the count check.
                    ThisSpecifications.ResetDisplayOnVariableSelection();
                    // The as-cast stores null if the dialog handed back something other than a
                    // string.
                    ThisSpecifications.FirstVariableString = selectedVariables as System.String;
                    return;
                }
                // Reached when the dialog returns false at once or after retries; no settings are
                // touched.
                return;
            }
            // SIGNAL AN ERROR CONDITION ... I CANT GET THE DATASET
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }
        /* used for multiple subsets in a dialog GUI */
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)   // to multiple subset dialog for icon plots
        {
            // This handler expects ViewModelEventArgs whose Parameters is the whole IconPlots2D
            // view model, not the bare specification object that event_SelectVariables also
            // accepts.
            ViewModel.IconPlots2D Spec = (ViewModel.IconPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool FOkToContinue = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet sourceDataset;
                try
                {
                    sourceDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FOkToContinue);
                }
                catch (Exception)
                {
                    sourceDataset = null;
                }
                if (sourceDataset == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // All three values are objects because they go to MultSubsetDataMinerNode by ref;
                // the plain-text condition starts empty and is replaced by the stored condition
                // text when one exists, so the dialog opens on the current conditions.
                object source = sourceDataset, plainTextCondition = "", htmlCondition = "";
                if ((Spec.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets != null)
                    plainTextCondition = (Spec.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets.TextFileString;
                // The subset dialog edits the condition values in place; only the plain-text
                // result is read afterwards.
                SupportFunctions.MultSubsetDataMinerNode(ref source, ref plainTextCondition, ref htmlCondition);

                // A non-empty result is stored, creating the MultipleSubsetCondition on first use;
                // a null or empty result clears MultipleSubsets to null. For example, if the user
                // removes every condition and the text comes back as "", MultipleSubsets becomes
                // null and ExecuteModelBase later skips the subset block.
                if (plainTextCondition != null && (string)plainTextCondition != "")
                {
                    if ((Spec.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets == null)
                        (Spec.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    (Spec.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets.TextFileString = (string)plainTextCondition;
                }
                else
                    (Spec.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets = null;
            }
            // SIGNAL AN ERROR CONDITION ... I CANT GET THE DATASET
            else
            {
                // No input data source is connected, so nothing is read or changed.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /* used for case labels selection in a dialog GUI */
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // As in the subset handler, e must be ViewModelEventArgs carrying the full IconPlots2D
            // view model.
            ViewModel.IconPlots2D Spec = (ViewModel.IconPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool FOkToContinue = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet sourceDataset;
                try
                {
                    sourceDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FOkToContinue);
                }
                catch (Exception)
                {
                    sourceDataset = null;
                }
                if (sourceDataset == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The stored case-label list is passed in as the dialog's starting selection and
                // is replaced through the ref argument.
                object caseLabelsIndices = Spec.Specifications.CaseLabelVariableList as object;

                IntPtr parent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;// Don't forget the actual parent is the child in STATISTICA's hierarchy.

                // The dialog is reopened while it returns true but yields a null selection;
                // returning false leaves the stored case-label list as it was.
                while (DataMinerHelper.VarSelDialog1(
                    ThisNodePtr,
                    1,
                    (int)parent,
                    (short)1,
                    null,
                    Resource.ID_SELECTVARIABLES,
                    Resource.ID_SELECTVARIABLES,
                    1,
                    0,
                    1,
                    ref caseLabelsIndices))
                {
                    if (caseLabelsIndices == null)
                        continue;

                    // The dialog returns its selection as a COM-style object; it is converted to a
                    // plain int array of variable indices before use.
                    int[] caseLabelsIndicesNative = SupportFunctions.ConvertToArray<int>(caseLabelsIndices);

                    // Indices are turned into variable names against the same dataset structure
                    // the dialog showed, so the stored names match the columns the user saw.
                    Spec.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(caseLabelsIndicesNative, sourceDataset, 0);

                    /* NOTE, unlike in dotNetStatistica where you can invoke varsel1 for only one variable, in C# you have to use varsel1 that recognizes multi-selections. This is a change .NET team will remember. */
                    return;     // OK.. no further action
                }
                // Reached when the dialog is dismissed without a selection; the case-label list
                // keeps its old value.
                return;
            }
            // SIGNAL AN ERROR CONDITION ... I CANT GET THE DATASET
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            // Explicit return after the error keeps every path in this handler ending the same
            // way.
            return;
        }
        /// <summary>
        /// used by the main dialog GUI when the user hits the OK or Cancel button
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both out flags must be set on every path; starting them at false makes a cancelled
            // dialog report no change.
            bChangesMade = bOutputDatasetChanged = false;
            // The form edits a copy, so cancelling leaves the committed Parameters untouched even
            // though the user may have changed fields in the dialog.
            ViewModel.IconPlots2D ParametersClone = (ViewModel.IconPlots2D)Parameters.CreateCopy();
            ParametersClone.WireCommands(this);  // required to allow Node-specific invocations of GUI controls (e.g. multi-variable selections, case selection conditions, etc)

            // The form binds to the clone; the handlers wired on the line above write into this
            // same clone while the dialog is open.
            View.IconPlots2D theForm = new View.IconPlots2D { DataContext = ParametersClone };
            // ShowDialog returns a nullable bool; only an explicit true counts as OK, so both
            // false and null are treated as Cancel.
            bool? DialogResult = theForm.ShowDialog(HWNDParent, this);

            if (DialogResult.HasValue && DialogResult.Value == true)
            {   //OK was pressed
                // The committed value is read back from the form's DataContext, which is the
                // edited clone unless the view replaced it.
                Parameters = (ViewModel.IconPlots2D)theForm.DataContext;
                bChangesMade = true;
                // OK always reports both a change and a changed output dataset, even if the user
                // altered nothing.
                bOutputDatasetChanged = true;
            }
            else
            {   //Cancel was pressed.
                // ... don't do anything to alter Parameters
            }
        }
        #endregion

        #region Node Execution Code
        /// ==========================================================================
        /// <summary>
        /// The main analysis code for this node.
        /// </summary>
        /// <param name="DataMiner">The Node Helper object passed from the STATISTICA caller.</param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray">Array of arrays of input descriptors, one array of type descriptors per 'input connection', to import data sets, etc. </param>
        /// <param name="pResultsDocs">return results back though this object</param>
        /// <param name="ppOutputData">return data sets back though this object</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // This node never produces an output dataset: the out parameter is set to null here
            // and is never reassigned.
            ppOutputData = null;

            //Check the input.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
                /// the kernel didn't pass in any data to this node ... that means forget it!
                return;
            // The descriptor stays null unless the array holds exactly one element; with zero or
            // several inputs the analysis is created with a null descriptor. Reading at
            // GetLowerBound(0) handles arrays whose index does not start at zero.
            InputDescriptor inputDescriptor = null;
            // make sure there is only 1 element in the array
            if (((Array)inputDescriptorArray).Length == 1)
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // The icon-plot analysis is created against the single input; its Dialog is then cast
            // to IconPlot and configured step by step before the graphs are requested.
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.IDA_PLOTICONSPLOT, inputDescriptor);
            /* ==========================================================================
             * set the dialog component(s)
             * ============================
             */
            /* .............................
             * Variables
             */
            IconPlot iconsStatistic = (IconPlot)analysis.Dialog;
            // The variable string is passed on with a trailing space; for example "1-3" becomes
            // "1-3 ", and a null string becomes a single space.
            string dotNetString = String.Format("{0} ", Parameters.Specifications.FirstVariableString );
            iconsStatistic.set_Variables(dotNetString);

            /* .............................
             * Case Weight
             */
            CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

            /* .............................
             * Selection Conditions
             */
            SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            /* .............................
             * Graph types
             */
            int selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).GraphTypesIndex;
            // GraphTypesIndex is the position in the dialog's list, which differs from the
            // TypeOfIcon order; any index outside 0 to 7 matches no case and leaves the analysis's
            // own default icon type.
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.GraphType = TypeOfIcon.TOI_Chernoff;     //0 -> 0
                    break;
                case 1:
                    iconsStatistic.GraphType = TypeOfIcon.TOI_StarP;        //1 -> 2
                    break;
                case 2:
                    iconsStatistic.GraphType = TypeOfIcon.TOI_StarC;        //2 -> 3
                    break;
                case 3:
                    iconsStatistic.GraphType = TypeOfIcon.TOI_SunburstTS;    //3 -> 4
                    break;
                case 4:
                    iconsStatistic.GraphType = TypeOfIcon.TOI_PieTS;         //4 -> 6
                    break;
                case 5:
                    iconsStatistic.GraphType = TypeOfIcon.TOI_SunburstC;    //5 -> 8
                    break;
                case 6:
                    iconsStatistic.GraphType = TypeOfIcon.TOI_PieC;        //6 -> 7
                    break;
                case 7:
                    iconsStatistic.GraphType = TypeOfIcon.TOI_Metroglyph;    //7 -> 1
                    break;
            }

            /* .............................
             * Standardization
            */
            if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).StandardizeOff)
                iconsStatistic.Standardize = IconsPlotStyle.IPS_Off;     //0
            else if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).StandardizeVariables)
                iconsStatistic.Standardize = IconsPlotStyle.IPS_Variables;   //1
            else if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).StandardizeCases)
                iconsStatistic.Standardize = IconsPlotStyle.IPS_Cases;   //2
            else
                iconsStatistic.Standardize = IconsPlotStyle.IPS_VariablesAndCases;   //3

            /* .............................
             * Multiple subsets- subset/icon is optional & not well support in ST (should use plot selector instead)
             */
            if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsetSelectionOn == true
                && (Parameters.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets != null && (Parameters.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets.Conditions != null)
            {
                // counter is the subset slot index; it advances for every array entry, including
                // ones of other types that set nothing, so each slot keeps the position of its
                // entry in the array.
                int counter = 0;
                foreach (ViewModel.SubsetSelectionCondition currentSubsetSelectionCondition in (Parameters.Specifications as ViewModel.IconPlots2DSpec).MultipleSubsets.MultipleSubsetConditionsArray)
                {
                    // Show and Mark take the condition text. MarkCaseNumbers and Highlight take
                    // the case number text instead.
                    if (currentSubsetSelectionCondition.Type == TypeOfSubset.Show || currentSubsetSelectionCondition.Type == TypeOfSubset.Mark)
                    {
                        // The indexer records the subset type for this slot before its text is
                        // set.
                        iconsStatistic[counter] = currentSubsetSelectionCondition.Type;
                        // Show and Mark subsets pass the condition expression as the slot's text.
                        iconsStatistic.set_MarkIcons(counter, currentSubsetSelectionCondition.ConditionInPlainString);
                    }
                    else if (currentSubsetSelectionCondition.Type == TypeOfSubset.MarkCaseNumbers || currentSubsetSelectionCondition.Type == TypeOfSubset.Highlight)
                    {
                        // MarkCaseNumbers and Highlight use the same slot indexer, but the text
                        // passed next is the case-number text rather than the condition.
                        iconsStatistic[counter] = currentSubsetSelectionCondition.Type;
                        iconsStatistic.set_MarkIcons(counter, currentSubsetSelectionCondition.CaseNumberInPlainString);
                    }
                    // no else... if type isn't show, mark, markcasenumbers or highlight then don't try to set anything
                    counter++;
                }
            }



            /* .............................
             * (Document) Style elements: Document and Graph, Title, Footnote, and Batch Analysis 
             */
            iconsStatistic.GraphStyle = (Parameters.Specifications as ViewModel.IconPlots2DSpec).UseGraphStyle;
            // Graph and document style flags are copied as they are, with no dependency on the
            // other options.
            iconsStatistic.DocumentStyle = (Parameters.Specifications as ViewModel.IconPlots2DSpec).UseDocumentStyle;

            // The title text is assigned whether or not the default title is shown; the flag below
            // only controls whether the default title is displayed.
            iconsStatistic.Options.Title = (Parameters.Specifications as ViewModel.IconPlots2DSpec).DisplayTitleText;
            if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).HistDisplayDefaultTitle)
                iconsStatistic.Options.DisplayDefaultTitle = true;
            else
                iconsStatistic.Options.DisplayDefaultTitle = false;
            // The footnote text is assigned only when the footnote is shown; otherwise the
            // analysis keeps whatever footnote text it already had.
            if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).HistDisplayFootnote)
            {
                iconsStatistic.Options.DisplayDefaultFootnote = true;
                iconsStatistic.Options.Footnote = (Parameters.Specifications as ViewModel.IconPlots2DSpec).DisplayFootnoteText;
            }
            else
                iconsStatistic.Options.DisplayDefaultFootnote = false;

            /* .............................
             * Additional Options: Style elements, Title, Footnote, TitlePosition, Log Base, and Batch Analysis
             */
            selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).TitleLocationIndex;
            // Title location index 0 to 3 picks the alignment; any other value leaves the default
            // position.
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.Options.TitlePosition = PositionOfTitle.PT_BothTitleAndGraphCentered;
                    break;
                case 1:
                    iconsStatistic.Options.TitlePosition = PositionOfTitle.PT_BothTitleAndGraphLeftAligned;
                    break;
                case 2:
                    iconsStatistic.Options.TitlePosition = PositionOfTitle.PT_BothTitleAndGraphRightAligned;
                    break;
                case 3:
                    iconsStatistic.Options.TitlePosition = PositionOfTitle.PT_GraphCenteredTitleLeftAligned;
                    break;
            }

            // Only case index 1, names from a variable, also sets CaseLabelsVariable, converting
            // the stored variable names into a macro string for this node; the other cases leave
            // that property unset.
            selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).CaseLabelTypeIndex;
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.Options.DisplayCaseLabels = CaseLabelType.CLT_CaseNumbers;
                    break;
                case 1:
                    iconsStatistic.Options.DisplayCaseLabels = CaseLabelType.CLT_CaseNamesFromAVariable;
                    iconsStatistic.Options.CaseLabelsVariable = (VariableNamesToMacroString((Parameters.Specifications as ViewModel.IconPlots2DSpec).CaseLabelVariableList, DataMiner, pThisNode));
                    break;
                case 2:
                    iconsStatistic.Options.DisplayCaseLabels = CaseLabelType.CLT_RecordNumbers;
                    break;
            }
            // The case-label on/off switch is separate from the label type chosen above, so a
            // label type can be set while labels stay hidden.
            if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).HistDisplayCaseLabels)
                iconsStatistic.Options.DisplayCaseLabelsOnOff = true;
            else
                iconsStatistic.Options.DisplayCaseLabelsOnOff = false;
            // Text values are shown as axis values only when the matching flag is set; otherwise
            // the option is turned off explicitly.
            if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).HistDisplayTextLabels)
                iconsStatistic.Options.DisplayTextValuesAsAxisValues = true;
            else
                iconsStatistic.Options.DisplayTextValuesAsAxisValues = false;

            // Each listed scale type is passed through unchanged for the X axis; a value not
            // listed here makes no call, and the axis keeps the analysis default.
            switch ((Parameters.Specifications as ViewModel.IconPlots2DSpec).AxisTypesX)
            {
                case ScaleType.Continuous:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_X, ScaleType.Continuous);
                    break;
                case ScaleType.Tet:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_X, ScaleType.Tet);
                    break;
                case ScaleType.Logarithmic:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_X, ScaleType.Logarithmic);
                    break;
                case ScaleType.Arrhenius:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_X, ScaleType.Arrhenius);
                    break;
                case ScaleType.Probability:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_X, ScaleType.Probability);
                    break;
            }
            // The Y axis follows the same rule as X, using the AxisTypesY setting.
            switch ((Parameters.Specifications as ViewModel.IconPlots2DSpec).AxisTypesY)
            {
                case ScaleType.Continuous:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_Y, ScaleType.Continuous);
                    break;
                case ScaleType.Tet:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_Y, ScaleType.Tet);
                    break;
                case ScaleType.Logarithmic:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_Y, ScaleType.Logarithmic);
                    break;
                case ScaleType.Arrhenius:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_Y, ScaleType.Arrhenius);
                    break;
                case ScaleType.Probability:
                    iconsStatistic.Options.set_AxisType(ScaleAxis.SA_Y, ScaleType.Probability);
                    break;
            }
            // The X3 and Y3 axes are always set to continuous, whatever the user chose for X and
            // Y.
            iconsStatistic.Options.set_AxisType(ScaleAxis.SA_X3, ScaleType.Continuous);
            iconsStatistic.Options.set_AxisType(ScaleAxis.SA_Y3, ScaleType.Continuous);

            // Index 0 gives Cartesian and 1 gives polar coordinates; any other value leaves the
            // default.
            selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).CoordinateSystemIndex;
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.Options.CoordinateSystem = PlotCoordinate.PC_Cartesian;
                    break;
                case 1:
                    iconsStatistic.Options.CoordinateSystem = PlotCoordinate.PC_Polar;
                    break;
            }

            // Index 0 places the axes at zero and 1 at the plot edge; other values make no change.
            selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).XYAxisPositionIndex;
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.Options.XYAxisPosition = PlotOrientation.PO_Zero;
                    break;
                case 1:
                    iconsStatistic.Options.XYAxisPosition = PlotOrientation.PO_Edge;
                    break;
            }

            // Index 0 to 2 selects no, linear or nonlinear fit expression in the title; an
            // out-of-range value leaves the default.
            selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).DisplayFitExpressionInTitleIndex;
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.Options.DisplayFitExpressionInTitle = FitExpressionOption.FXO_NoReg;
                    break;
                case 1:
                    iconsStatistic.Options.DisplayFitExpressionInTitle = FitExpressionOption.FXO_Linear;
                    break;
                case 2:
                    iconsStatistic.Options.DisplayFitExpressionInTitle = FitExpressionOption.FXO_Nonlinear;
                    break;
            }

            // Index 3 selects the general order option; indices 0 to 2 select first to third
            // order.
            selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).PolynomialOrderIndex;
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.Options.PolynomialOrder = PolynomialOrderType.POT_1stOrderPolynominal;
                    break;
                case 1:
                    iconsStatistic.Options.PolynomialOrder = PolynomialOrderType.POT_2stOrderPolynominal;
                    break;
                case 2:
                    iconsStatistic.Options.PolynomialOrder = PolynomialOrderType.POT_3stOrderPolynominal;
                    break;
                case 3:
                    iconsStatistic.Options.PolynomialOrder = PolynomialOrderType.POT_Pth;
                    break;
            }

            // Index 0 selects the natural log base and 1 the common log base.
            selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).LogBaseIndex;
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.Options.LogBase = LogOption.LO_Natural;
                    break;
                case 1:
                    iconsStatistic.Options.LogBase = LogOption.LO_Common;
                    break;
            }

            // The index is the inverse of the flag: 0 shows the progress bar and 1 hides it.
            selectedIndex = (Parameters.Specifications as ViewModel.IconPlots2DSpec).DisplayProgressBarIndex;
            switch (selectedIndex)
            {
                case 0:
                    iconsStatistic.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    iconsStatistic.Options.DisplayProgressBar = false;
                    break;
            }

            // When sampling is on, HistAppxNumCases chooses between an approximate case count and
            // a percentage of cases, and only the value for the chosen method is sent.
            if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).HistSamplingEnable)
            {
                iconsStatistic.Options.RandomSampling = true;
                if ((Parameters.Specifications as ViewModel.IconPlots2DSpec).HistAppxNumCases)
                {
                    iconsStatistic.Options.RandomSamplingMethod = MethodOfSubSampling.MSS_Case;
                    iconsStatistic.Options.RandomSamplingSubsetSize = (Parameters.Specifications as ViewModel.IconPlots2DSpec).HistAppNumCases;
                }
                else
                {
                    iconsStatistic.Options.RandomSamplingMethod = MethodOfSubSampling.MSS_Percent;
                    iconsStatistic.Options.RandomSamplingSubsetPercent = (Parameters.Specifications as ViewModel.IconPlots2DSpec).HistAppPercentCases;
                }
            }
            else
                iconsStatistic.Options.RandomSampling = false;
            /* ==========================================================================
            * call the analysis to do the actual computation, then record the results
            * ==========================================================================
            */

            pResultsDocs.Add(iconsStatistic.Graphs);

            // this keeps the thread open after ST is asleep
            GC.KeepAlive(analysis);
            // GC.KeepAlive keeps the analysis reachable until the graphs have been added; the
            // forced collection and the wait for finalizers then let the runtime finalize wrappers
            // that are no longer referenced before control returns to the caller.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        } /* end method - ExecuteModelBase() */
        #endregion

    } /* end class - IconPlots2D */
} // AlreRen.DataMinerNodes.Model.Graphs
