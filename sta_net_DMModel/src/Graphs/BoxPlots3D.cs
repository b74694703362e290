/*
 * Configures and runs a 3D box plot as a Data Miner analysis node, driving STATISTICA through its
 * COM automation objects. Editing works on a copy: Edit clones the stored parameters, passes this
 * node to the copy's WireCommands, shows the WPF dialog, and replaces Parameters only when the
 * dialog returns true. While the dialog is open, the handlers read the structure of the node's
 * first input data source. They use it to open native variable, code, subset and case-label
 * pickers and write the picks into the Specifications of the parameters object they receive.
 * ExecuteModelBase later maps the stored Specifications, mostly through integer indexes, onto a
 * BoxPlot3D dialog object and adds the resulting graphs to the results collection.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STATISTICA;
using Window = System.Windows.Window;


namespace AlreRen.DataMinerNodes.Model.Graphs
{
  /// <summary>
  /// The Guid here and the CLSID string returned below name the same class and must be kept
  /// identical, apart from the braces the CLSID string adds.
  /// </summary>
  [Guid("c9e2a3ce-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class BoxPlots3D : GraphsModelBase, ViewModel.Nodes.Graphs.IBoxPlots3DModel, STATISTICADataMiner.IDMNode
  {
    #region

    /// <summary>
    /// Typed view of the base class's _Parameters; the getter uses a direct cast, so it throws
    /// InvalidCastException if _Parameters holds another type, while null passes through as null.
    /// </summary>
    private ViewModel.BoxPlots3D Parameters
    {
      get { return (ViewModel.BoxPlots3D) _Parameters; }
      set { _Parameters = value; }
    }

    /// <summary>
    /// Returns a fresh default parameter set on every read, so callers never share one instance
    /// through this property.
    /// </summary>
    public override ViewModel.ViewModelMainBase NewParameters => new ViewModel.BoxPlots3D();

    #endregion

    /// <summary>
    /// Places the node among analysis nodes, which matches the graph-producing work done in
    /// ExecuteModelBase.
    /// </summary>
    public STATISTICADataMiner.DMNodePlacement Placement => STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;

    public string CLSID => "{c9e2a3ce-3d45-11d4-9ff4-00c04fa0d540}";


    #region Summary of Parameters

    /// <summary>
    /// The event can carry either the specifications object itself (any subclass of
    /// GraphsCommonSpecifications) or a wrapper exposing a Specifications property, which is read
    /// by reflection; both paths cast to BoxPlots3DSpec.
    /// </summary>
    public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
    {
      var type = e.Parameters.GetType();
      BoxPlots3DSpec item;
      if (type.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
      {
        item = (BoxPlots3DSpec) e.Parameters;
      }
      else
      {
        item = (BoxPlots3DSpec) type.GetProperty("Specifications").GetValue(e.Parameters, null);
      }


      var bHasMany = false;
      // Variable selection needs the structure of input source 1, so with no connected source only
      // the error is shown and the specifications stay as they were.
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
      {
        InputSpreadsheet inputSpreadsheet;
        // Any exception while reading the structure is folded into the null case, so a throw and a
        // null result show the same error message.
        try
        {
          inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bHasMany);
        }
        catch (Exception)
        {
          inputSpreadsheet = null;
        }

        if (inputSpreadsheet == null)
        {
          ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
          return;
        }

        var numberOfVariables = inputSpreadsheet.NumberOfVariables;

        // The native picker needs a Win32 owner handle, taken from the WPF window that contains
        // the control raising the event.
        var hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement) sender)).Handle;
        // Both lists are boxed as object because the picker takes them by ref; seeding them with
        // the current strings makes the dialog open with the current selection.
        object items = item.FirstVariableString;
        object independentVar = item.SecondVariableString;
        // Re-shows the picker until the user cancels or returns at least one dependent variable;
        // for example, confirming with an empty first list opens the dialog again instead of
        // storing nothing.
        while (true)
        {
          // The first list is bounded by the spreadsheet's variable count, read above, so the
          // picker cannot return more dependent variables than the dataset holds.
          var performedSelection = DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int) hWnd, FLAGFOR_VARIABLE_DIALOG,
            true,
            null,
            Resource.ID_SELECT_BOXPLOTS2DVARSSINGULAR,
            Resource.ID_DEPENDENTVARS_TITLE, (short) 2, 1, numberOfVariables,
            ref items,
            Resource.ID_GROUPINGVARIABLE,
            1, 0, 1, ref independentVar);

          // A false result means the user cancelled, and nothing in the specifications is changed.
          if (!performedSelection)
          {
            break;
          }

          if (NumberOfVariablesSpecifiedBy(items) > 0)
          {
            // The display reset runs before the new first-variable string is stored.
            item.ResetDisplayOnVariableSelection();
            item.FirstVariableString = items as string;

            // The grouping variable is written only when the second list is non-empty, so an empty
            // second list keeps whatever grouping variable was stored before.
            if (NumberOfVariablesSpecifiedBy(independentVar) > 0)
            {
              item.SecondVariableString = independentVar as string;
            }

            break;
          }
        }
      }
      else
      {
        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
      }
    }

    /// <summary>
    /// Edits the multiple-subset definition as one text string, starting from the stored
    /// TextFileString or from an empty string when no subset condition exists yet.
    /// </summary>
    public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
    {
      var p = (ViewModel.BoxPlots3D) ((ViewModelEventArgs) e).Parameters;

      var bHasMany = false;
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
      {
        InputSpreadsheet inputSpreadsheet;
        try
        {
          inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bHasMany);
        }
        catch (Exception)
        {
          inputSpreadsheet = null;
        }

        if (inputSpreadsheet == null)
        {
          ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
          return;
        }

        object multipleSubsetTextFileString = "";
        if (p.Specifications.MultipleSubsets != null)
        {
          multipleSubsetTextFileString = p.Specifications.MultipleSubsets.TextFileString;
        }

        object dataset = inputSpreadsheet;
        object caseWeightVar = "";
        // The helper rewrites multipleSubsetTextFileString by ref; dataset and an empty
        // case-weight string are passed along with it.
        SupportFunctions.MultSubsetDataMinerNode(ref dataset, ref multipleSubsetTextFileString, ref caseWeightVar);
        // A non-empty result is stored, creating the condition object on first use; a null or
        // empty result removes the whole MultipleSubsets object rather than leaving an empty one.
        if (multipleSubsetTextFileString != null && (string) multipleSubsetTextFileString != "")
        {
          if (p.Specifications.MultipleSubsets == null)
          {
            p.Specifications.MultipleSubsets = new MultipleSubsetCondition();
          }

          p.Specifications.MultipleSubsets.TextFileString = (string) multipleSubsetTextFileString;
        }
        else
        {
          p.Specifications.MultipleSubsets = null;
        }
      }
      else
      {
        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
      }
    }

    /// <summary>
    /// Works on the variable in SecondVariableString and stores its chosen codes in
    /// SecondVariableCode; the currently stored codes seed the dialog.
    /// </summary>
    public void _Parameters__SelectFirstVariableCode(object sender, EventArgs e)
    {
      var p = (ViewModel.BoxPlots3D) ((ViewModelEventArgs) e).Parameters;

      var bHasMultipe = false;
      DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bHasMultipe);

      var selectedIndices = p.Specifications.SecondVariableCode;

      var win = FindParent<Window>((FrameworkElement) sender);

      var hWnd = new WindowInteropHelper(win).Handle;

      int[] indices;
      // A parse failure and an empty index list end the same way: one message combining the
      // generic invalid-selection text with the exception's message, and no dialog.
      try
      {
        indices = VariablesStringToIntegerArray(p.Specifications.SecondVariableString);
        if (indices == null || indices.Length == 0)
        {
          throw new Exception(ErrorMessages.DependetVariableNotSelected);
        }
      }
      catch (Exception ex)
      {
        string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
        ShowErrorMessage(win, message);
        return;
      }

      // Only the first index is kept, so for indices {4, 7} the code dialog is opened for variable
      // 4 alone.
      indices = new[] {indices[0]};
      var nCodeType = new int[indices.Length];
      SupportFunctions.Populate(nCodeType, 2); // default character
      // One length entry is allocated per index, so after the cut above this array always has a
      // single element.
      var vnCodeLength = new int[indices.Length];
      SupportFunctions.Populate(vnCodeLength, 500);
      // On confirmation the dialog's ref result replaces SecondVariableCode; on cancel the stored
      // codes are left untouched.
      if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int) hWnd, Resource.ID_CATEGORYCODES_TITLE,
        0, indices, 1, vnCodeLength, int.MinValue, int.MaxValue, ref selectedIndices))
      {
        p.Specifications.SecondVariableCode = selectedIndices;
      }
    }

    /// <summary>
    /// Validates the boundary dialog and closes it with DialogResult true only when the input
    /// passes; every error path returns early and leaves the dialog open.
    /// </summary>
    public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
    {
      var p = (ViewModel.BoxPlots3D) ((ViewModelEventArgs) e).Parameters;

      var boundary = p.Specifications.BoundaryText;

      if (p.Specifications.SpecifyBoundaryRange)
      {
        // In range mode only the order of the bounds is checked; equal minimum and maximum pass.
        if (p.Specifications.BoundaryMin > p.Specifications.BoundaryMax)
        {
          ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
          return;
        }
      }
      else
      {
        // In list mode a null or empty text is rejected before any parsing.
        if (string.IsNullOrEmpty(boundary))
        {
          ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
          return;
        }

        // Each line break is read as a space, so "1\n2" gives the two values 1 and 2.
        boundary = boundary.Replace("\n", " ").Replace("\r", " ");
        // Splitting on single spaces yields empty tokens wherever spaces repeat, and those tokens
        // are skipped in the loop below.
        string[] values = boundary.Split(' ');
        var current = 0.0;
        var previous = 0.0;
        var first = true;
        // Trimming happens after the split, so the stored text keeps inner spacing; for example
        // "1\r\n2\n" becomes "1\r 2 ", then "1  2 ", and "1  2" is stored.
        boundary = boundary.Trim();
        foreach (var value in values)
        {
          if (!string.IsNullOrEmpty(value))
          {
            // Each non-empty token must look like an optional sign, digits, optional point,
            // optional exponent marker and sign, and digits. All parts are optional, so a lone
            // "+", "." or "E" passes here and reaches double.TryParse, which rejects it.
            if (!System.Text.RegularExpressions.Regex.IsMatch(value, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !double.TryParse(value, out current))
            {
              ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
              return;
            }
            // The first flag stops the first value from being compared with the initial 0.0;
            // without it, "-5 -2" would be rejected because -5 is below 0. Equal neighbours pass,
            // so "1 2 2 5" is accepted and "3 1" is not.
            if ((current < previous) && (!first))
            {
              ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
              return;
            }

            previous = current;
            first = false;
          }
        }

        // The normalized text is written back only after every token has passed both checks.
        p.Specifications.BoundaryText = boundary;
      }

      Window win = FindParent<Window>((FrameworkElement) sender);
      if (win != null)
      {
        win.DialogResult = true;
        win.Close();
      }
    }

    /// <summary>
    /// The boundary dialog binds to the same parameters object the event carries, so its edits land
    /// there directly, and it is owned by the WPF window of the sender.
    /// </summary>
    public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
    {
      var p = (ViewModel.BoxPlots3D) ((ViewModelEventArgs) e).Parameters;

      var win = FindParent<Window>((FrameworkElement) sender);
      var hbox = new HistogramBoundary
      {
        DataContext = p,
        Owner = win
      };
      hbox.ShowDialog(HWNDParent, this);
    }

    /// <summary>
    /// Picks one case-label variable from input source 1 and stores it as variable names resolved
    /// against the spreadsheet's structure.
    /// </summary>
    public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
    {
      var p = (ViewModel.BoxPlots3D) ((ViewModelEventArgs) e).Parameters;

      var bIsMultiple = false;
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
      {
        InputSpreadsheet inputSpreadsheet;
        try
        {
          inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsMultiple);
        }
        catch (Exception)
        {
          inputSpreadsheet = null;
        }

        if (inputSpreadsheet == null)
        {
          ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
          return;
        }

        object caseLabelVariable = p.Specifications.CaseLabelVariableList;
        var hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement) sender)).Handle;
        while (true)
        {
          if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int) hWnd, 1, null,
            Resource.ID_SELECTVARIABLES,
            Resource.ID_SELECTVARIABLES, 1, 0, 1, ref caseLabelVariable))
          {
            break;
          }

          // A null selection after confirming re-shows the picker instead of storing anything.
          if (caseLabelVariable == null) continue;

          var a = SupportFunctions.ConvertToArray<int>(caseLabelVariable);
          // Indices returned by the picker are converted to names so the stored list is
          // independent of column positions.
          p.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(a, inputSpreadsheet);
          // When the conversion yields null, FirstVariableCode is cleared as well.
          if (p.Specifications.CaseLabelVariableList == null)
            p.Specifications.FirstVariableCode = null;
          break;
        }
      }
      else
      {
        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
      }
    }

    #endregion

    /// <summary>
    /// Both out flags stay false unless the dialog returns true; a false or null result discards
    /// the edited copy, and the stored Parameters are never touched during editing.
    /// </summary>
    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      bChangesMade = false;
      bOutputDatasetChanged = false;

      ViewModel.BoxPlots3D temporaryParameters;

      temporaryParameters = (ViewModel.BoxPlots3D) Parameters.CreateCopy();
      // Commands are wired on the copy before the view is created, so handlers raised by the
      // dialog act on the copy and not on the stored Parameters.
      temporaryParameters.WireCommands(this);
      var dialog = new View.BoxPlots3D {DataContext = temporaryParameters};

      var result = dialog.ShowDialog(HWNDParent, this);
      if (result != null && (bool) result)
      {
        // The dialog's DataContext, which is the edited copy, becomes the stored parameter set,
        // and both change flags are raised together.
        Parameters = (ViewModel.BoxPlots3D) dialog.DataContext;
        bChangesMade = true;
        bOutputDatasetChanged = true;
      }
    }


    #region MACROEXECUTIONMETHODS

    #region New Arch - DM_ANALYSIS_CATEGORY
    /// <summary>
    /// Builds the box plot from the stored Parameters and adds its graphs to pResultsDocs;
    /// ppOutputData is always left null, so the node emits no output dataset.
    /// </summary>
    public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
        STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray,
        global::STATISTICA.StaDocCollection pResultsDocs,
        out global::STATISTICA.InputDescriptor ppOutputData)
    {
      ppOutputData = null;

      // Null or non-array input ends the run with no graph; every array type's BaseType is
      // System.Array, so any array passes this check.
      if (inputDescriptorArray == null ||
          inputDescriptorArray.GetType().BaseType != typeof(Array))
      {
        return;
      }

      global::STATISTICA.InputDescriptor inputDescriptor = null;

      // A descriptor is taken only when exactly one input is supplied, read at the array's lower
      // bound so non-zero-based COM arrays work; any other count leaves inputDescriptor null for
      // the Analysis call.
      if (((Array) inputDescriptorArray).Length == 1)
      {
        inputDescriptor =
          (global::STATISTICA.InputDescriptor) ((Array) inputDescriptorArray).GetValue(
            ((Array) inputDescriptorArray).GetLowerBound(0));
      }

      // The Analysis object's Dialog is cast to BoxPlot3D, and every option below is set on that
      // dialog object.
      global::STATISTICA.Analysis analysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.sc3dBoxPlots, inputDescriptor);

      global::STATISTICA.BoxPlot3D boxPlot3D = (global::STATISTICA.BoxPlot3D) analysis.Dialog;

      // A space is appended to each variable string, so a stored "3" is sent as "3 ".
      var a = $"{Parameters.Specifications.FirstVariableString} ";
      var b = $"{Parameters.Specifications.SecondVariableString} ";

      boxPlot3D.DependentVariable = a;
      boxPlot3D.Intervals.Variable = b;

      // Case weight and selection conditions are applied to the analysis before any graph option
      // is set, both honouring UsePreviousVariableSelection.
      CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable,
        Parameters.Specifications.UsePreviousVariableSelection);

      SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions,
        Parameters.Specifications.UsePreviousVariableSelection);

      int intSwitch;
      intSwitch = Parameters.Specifications.GraphTypesIndex;
      // Each index switch in this method maps a dialog position to a library enum value, and an
      // index outside the listed cases hits default and leaves the library's existing setting
      // unchanged.
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TypeOf3DSequentialPlot_XBoxY;
          break;
        case 1:
          boxPlot3D.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TypeOf3DSequentialPlot_XMedianY;
          break;
        case 2:
          boxPlot3D.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TypeOf3DSequentialPlot_XMeanY;
          break;
        case 3:
          boxPlot3D.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TypeOf3DSequentialPlot_XMeanYLayers;
          break;
        case 4:
          boxPlot3D.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TypeOf3DSequentialPlot_XMeanYWall;
          break;
        case 5:
          boxPlot3D.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TypeOf3DSequentialPlot_XMeanYBoxes;
          break;
        default:
          break;
      }

      // The interval blocks below are independent ifs, not else-ifs: if several mode flags are
      // true, the last one run wins CategoryType, in the order integer, unique values, categories,
      // boundaries, codes, subsets.
      boxPlot3D.Intervals.EnableCategory = true;
      if (Parameters.Specifications.IntervalsIntegerMode)
      {
        boxPlot3D.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.TypeOfCategory_IntegerMode;
        if (Parameters.Specifications.IntervalAuto)
        {
          boxPlot3D.Intervals.AutoCategory = true;
        }
        else
        {
          boxPlot3D.Intervals.AutoCategory = false;
        }
      }

      if (Parameters.Specifications.IntervalsUniqueValues)
      {
        boxPlot3D.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.TypeOfCategory_UniqueValuesMode;
        // The three sort flags follow the same rule: a later true flag overrides an earlier one,
        // and with none set CatUniqueSort keeps its current value.
        if (Parameters.Specifications.QuickUnsorted)
        {
          boxPlot3D.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatUniqueSortOrder_Unsorted;
        }

        if (Parameters.Specifications.QuickAsc)
        {
          boxPlot3D.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatUniqueSortOrder_AscendingSort;
        }

        if (Parameters.Specifications.QuickDesc)
        {
          boxPlot3D.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatUniqueSortOrder_DescendingSort;
        }
      }

      if (Parameters.Specifications.IntervalsCategories)
      {
        boxPlot3D.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.TypeOfCategory_Categories;
        boxPlot3D.Intervals.Categories = Parameters.Specifications.CategoriesNumUpDown;
      }

      if (Parameters.Specifications.IntervalsBoundaries)
      {
        boxPlot3D.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.TypeOfCategory_Boundaries;
        if (Parameters.Specifications.SpecifyBoundaryRange)
        {
          var aMin = Parameters.Specifications.BoundaryMin;
          var aI = Parameters.Specifications.BoundaryInterval;
          var aMax = Parameters.Specifications.BoundaryMax;
          // Range mode sends the bounds as "min/interval/max"; for example a minimum of 0, an
          // interval of 5 and a maximum of 20 give "0/5/20".
          var displayString = $"{aMin}/{aI}/{aMax}";
          boxPlot3D.Intervals.Boundary = displayString;
        }
        else
        {
          boxPlot3D.Intervals.Boundary = Parameters.Specifications.BoundaryText;
        }

        // Index 0 selects lower limits, and any other index selects midpoints.
        if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
        {
          boxPlot3D.Intervals.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BoundaryDef_LowerLimits;
        }
        else
        {
          boxPlot3D.Intervals.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BoundaryDef_Midpoints;
        }
      }

      if (Parameters.Specifications.IntervalsCodes)
      {
        boxPlot3D.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.TypeOfCategory_Codes;
        boxPlot3D.Intervals.Codes = Parameters.Specifications.SecondVariableCode;
      }

      if (Parameters.Specifications.IntervalsSubsets)
      {
        boxPlot3D.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.TypeOfCategory_MultipleSubsets;
        if (Parameters.Specifications.MultipleSubsets != null &&
            Parameters.Specifications.MultipleSubsets.Conditions != null)
        {
          // xf counts every entry, including types matched by neither branch, so slot numbers
          // match array positions; for entries [auto, other, case number] only slots 0 and 2 are
          // set.
          var xf = 0;
          foreach (var subsetIn in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
          {
            if (subsetIn.Type == global::STATISTICA.TypeOfSubset.TypeOfSubset_Auto_Inclusive ||
                subsetIn.Type == global::STATISTICA.TypeOfSubset.TypeOfSubset_Auto_Exclusive)
            {
              boxPlot3D.Intervals.set_MultipleSubsetsType(xf, subsetIn.Type);
              boxPlot3D.Intervals.set_MultipleSubsets(xf, subsetIn.ConditionInPlainString);
            }
            else if (subsetIn.Type == global::STATISTICA.TypeOfSubset.TypeOfSubset_CaseNbr_Inclusive ||
                     subsetIn.Type == global::STATISTICA.TypeOfSubset.TypeOfSubset_CaseNbr_Exclusive)
            {
              boxPlot3D.Intervals.set_MultipleSubsetsType(xf, subsetIn.Type);
              boxPlot3D.Intervals.set_MultipleSubsets(xf, subsetIn.CaseNumberInPlainString);
            }

            xf++;
          }
        }
      }

      // Indexes 0 and 2 select the mean as the middle point with mean-based whiskers; any other
      // index uses the median whisker settings, and that branch does not set MiddlePointValue.
      if (Parameters.Specifications.ColumnValueIndex == 0 || Parameters.Specifications.ColumnValueIndex == 2)
      { 
        boxPlot3D.MiddlePointValue = global::STATISTICA.MidPoint.MidPoint_Mean;
        intSwitch = Parameters.Specifications.WhiskerIndexMean;
        switch (intSwitch)
        {
          case 0:
            boxPlot3D.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MeanWhiskerValueType_NoWhiskers;
            break;
          case 1:
            boxPlot3D.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MeanWhiskerValueType_StandardDeviation;
            break;
          case 2:
            boxPlot3D.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MeanWhiskerValueType_StandardError;
            break;
          case 3:
            boxPlot3D.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MeanWhiskerValueType_Confidence;
            break;
          case 4:
            boxPlot3D.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MeanWhiskerValueType_CoefficientOfVariation;
            break;
          case 5:
            boxPlot3D.MeanWhiskerValue = global::STATISTICA.MeanWhiskerValueType.MeanWhiskerValueType_MinMax;
            break;
          default:
            break;
        }
        
        // The whisker coefficient is applied to the middle point chosen in this branch only.
        boxPlot3D.set_WhiskerCoefficient(global::STATISTICA.MidPoint.MidPoint_Mean,
          Parameters.Specifications.WhiskerCoefficientNumUpDown);
      }
      else
      {
        intSwitch = Parameters.Specifications.WhiskerIndexMedian;
        switch (intSwitch)
        {
          case 0:
            boxPlot3D.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.MedianWhiskerValueType_NoWhiskers;
            break;
          case 1:
            boxPlot3D.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.MedianWhiskerValueType_StandardDeviation;
            break;
          case 2:
            boxPlot3D.MedianWhiskerValue = global::STATISTICA.MedianWhiskerValueType.MedianWhiskerValueType_Confidence;
            break;
          case 3:
            boxPlot3D.MedianWhiskerValue =
              global::STATISTICA.MedianWhiskerValueType.MedianWhiskerValueType_InterquartileRange;
            break;
          default:
            break;
        }

        boxPlot3D.set_WhiskerCoefficient(global::STATISTICA.MidPoint.MidPoint_Median,
          Parameters.Specifications.WhiskerCoefficientNumUpDown);
      }

      // The pooled-variance, Kruskal-Wallis and F-test flags are copied straight from their
      // checkboxes, true or false.
      if (Parameters.Specifications.PooledVariance)
      {
        boxPlot3D.MiddlePointPooledVariance = true;
      }
      else
      {
        boxPlot3D.MiddlePointPooledVariance = false;
      }

      if (Parameters.Specifications.KruskalWallis)
      {
        boxPlot3D.DisplayKruskalWallisTest = true;
      }
      else
      {
        boxPlot3D.DisplayKruskalWallisTest = false;
      }

      if (Parameters.Specifications.FTestp)
      {
        boxPlot3D.DisplayFTestAndP = true;
      }
      else
      {
        boxPlot3D.DisplayFTestAndP = false;
      }

      // The trim amount and both style names are passed through without checking.
      boxPlot3D.TrimDistribExtremes = Parameters.Specifications.TrimDistExtrNumUpDown;

      boxPlot3D.GraphStyle = Parameters.Specifications.UseGraphStyle;
      boxPlot3D.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

      // The title text is always sent, whatever the default-title flag says; the footnote text is
      // sent only when the footnote is enabled.
      boxPlot3D.Options.Title = Parameters.Specifications.DisplayTitleText;
      if (Parameters.Specifications.HistDisplayDefaultTitle)
      {
        boxPlot3D.Options.DisplayDefaultTitle = true;
      }
      else
      {
        boxPlot3D.Options.DisplayDefaultTitle = false;
      }

      if (Parameters.Specifications.HistDisplayFootnote)
      {
        boxPlot3D.Options.DisplayDefaultFootnote = true;
        boxPlot3D.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
      }
      else
      {
        boxPlot3D.Options.DisplayDefaultFootnote = false;
      }

      intSwitch = Parameters.Specifications.TitleLocationIndex;
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.Options.TitlePosition = global::STATISTICA.PositionOfTitle.PositionOfTitle_Top;
          break;
        case 1:
          boxPlot3D.Options.TitlePosition = global::STATISTICA.PositionOfTitle.PositionOfTitle_Bottom;
          break;
        case 2:
          boxPlot3D.Options.TitlePosition = global::STATISTICA.PositionOfTitle.PositionOfTitle_Left;
          break;
        case 3:
          boxPlot3D.Options.TitlePosition = global::STATISTICA.PositionOfTitle.PositionOfTitle_Right;
          break;
        default:
          break;
      }

      // A case-label variable is sent only for index 1, with the stored names turned back into a
      // macro variable string for this node's input.
      intSwitch = Parameters.Specifications.CaseLabelTypeIndex;
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.CaseLabel_Number;
          break;
        case 1:
          boxPlot3D.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.CaseLabel_Variable;
          boxPlot3D.Options.CaseLabelsVariable =
            VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
          break;
        case 2:
          boxPlot3D.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.CaseLabel_TextDates;
          break;
        default:
          break;
      }

      if (Parameters.Specifications.HistDisplayCaseLabels)
      {
        boxPlot3D.Options.DisplayCaseLabelsOnOff = true;
      }
      else
      {
        boxPlot3D.Options.DisplayCaseLabelsOnOff = false;
      }

      if (Parameters.Specifications.HistDisplayTextLabels)
      {
        boxPlot3D.Options.DisplayTextValuesAsAxisValues = true;
      }
      else
      {
        boxPlot3D.Options.DisplayTextValuesAsAxisValues = false;
      }

      // Only the five listed scale types are forwarded for X, and the same holds for Y below; any
      // other value leaves that axis's current type in place.
      switch (Parameters.Specifications.AxisTypesX)
      {
          case global::STATISTICA.ScaleType.ScaleType_Regular:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_X,
              global::STATISTICA.ScaleType.ScaleType_Regular);
            break;
          case global::STATISTICA.ScaleType.ScaleType_Logarithmic:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_X,
              global::STATISTICA.ScaleType.ScaleType_Logarithmic);
            break;
          case global::STATISTICA.ScaleType.ScaleType_ProbabilityProbability:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_X,
              global::STATISTICA.ScaleType.ScaleType_ProbabilityProbability);
            break;
          case global::STATISTICA.ScaleType.ScaleType_HalfNormalProbablity:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_X,
              global::STATISTICA.ScaleType.ScaleType_HalfNormalProbablity);
            break;
          case global::STATISTICA.ScaleType.ScaleType_LogProbability:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_X,
              global::STATISTICA.ScaleType.ScaleType_LogProbability);
            break;
          default:
            break;
      }

      switch (Parameters.Specifications.AxisTypesY)
      {
          case global::STATISTICA.ScaleType.ScaleType_Regular:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_Y,
              global::STATISTICA.ScaleType.ScaleType_Regular);
            break;
          case global::STATISTICA.ScaleType.ScaleType_Logarithmic:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_Y,
              global::STATISTICA.ScaleType.ScaleType_Logarithmic);
            break;
          case global::STATISTICA.ScaleType.ScaleType_ProbabilityProbability:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_Y,
              global::STATISTICA.ScaleType.ScaleType_ProbabilityProbability);
            break;
          case global::STATISTICA.ScaleType.ScaleType_HalfNormalProbablity:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_Y,
              global::STATISTICA.ScaleType.ScaleType_HalfNormalProbablity);
            break;
          case global::STATISTICA.ScaleType.ScaleType_LogProbability:
          boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_Y,
              global::STATISTICA.ScaleType.ScaleType_LogProbability);
            break;
          default:
            break;
      }

      // Z and Both are always set to the regular scale after X and Y, regardless of the stored
      // specifications.
      boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_Z, global::STATISTICA.ScaleType.ScaleType_Regular);
      boxPlot3D.Options.set_AxisType(global::STATISTICA.ScaleAxis.ScaleAxis_Both, global::STATISTICA.ScaleType.ScaleType_Regular);

      intSwitch = Parameters.Specifications.CoordinateSystemIndex;
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.PlotCoordinate_Cartesian;
          break;
        case 1:
          boxPlot3D.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.PlotCoordinate_Polar;
          break;
        default:
          break;
      }

      intSwitch = Parameters.Specifications.XYAxisPositionIndex;
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.PlotOrientation_XAboveY;
          break;
        case 1:
          boxPlot3D.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.PlotOrientation_XBelowY;
          break;
        default:
          break;
      }

      intSwitch = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.Options.DisplayFitExpressionInTitle =
            global::STATISTICA.FitExpressionOption.FitExpression_DoNotDisplay;
          break;
        case 1:
          boxPlot3D.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.FitExpression_Fit;
          break;
        case 2:
          boxPlot3D.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.FitExpression_Confidence;
          break;
        default:
          break;
      }

      intSwitch = Parameters.Specifications.PolynomialOrderIndex;
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.PolynomialOrder_Linear;
          break;
        case 1:
          boxPlot3D.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.PolynomialOrder_Quadratic;
          break;
        case 2:
          boxPlot3D.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.PolynomialOrder_Cubic;
          break;
        case 3:
          boxPlot3D.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.PolynomialOrder_Other;
          break;
        default:
          break;
      }

      intSwitch = Parameters.Specifications.LogBaseIndex;
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.Options.LogBase = global::STATISTICA.LogOption.LogOption_Loge;
          break;
        case 1:
          boxPlot3D.Options.LogBase = global::STATISTICA.LogOption.LogOption_Log10;
          break;
        default:
          break;
      }

      // The order is inverted: index 0 turns the progress bar on, and index 1 turns it off.
      intSwitch = Parameters.Specifications.DisplayProgressBarIndex;
      switch (intSwitch)
      {
        case 0:
          boxPlot3D.Options.DisplayProgressBar = true;
          break;
        case 1:
          boxPlot3D.Options.DisplayProgressBar = false;
          break;
        default:
          break;
      }

      // When sampling is on, the approximate-count flag picks a fixed number of cases; otherwise a
      // fixed percentage is used, and only the size or percent matching that method is sent.
      if (Parameters.Specifications.HistSamplingEnable == true)
      {
        boxPlot3D.Options.RandomSampling = true;
        if (Parameters.Specifications.HistAppxNumCases == true)
        {
          boxPlot3D.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.MethodOfSubSampling_FixedNumberOfCases;
          boxPlot3D.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
        }
        else
        {
          boxPlot3D.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.MethodOfSubSampling_FixedPercentOfCases;
          boxPlot3D.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
        }
      }
      else
      {
        boxPlot3D.Options.RandomSampling = false;
      }

      //Return results in output document
      pResultsDocs.Add(boxPlot3D.Graphs);
      // KeepAlive keeps the analysis wrapper reachable until its graphs have been added; the
      // forced collection and the wait for finalizers then let the COM wrappers that are no longer
      // reachable release their references before the method returns.
      GC.KeepAlive(analysis);
      GC.Collect();
      GC.WaitForPendingFinalizers();
    }

    #endregion

    #endregion
  }
}
