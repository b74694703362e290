/*
 * Acts as the Data Miner node that builds a 2D scatter icon plot from one input dataset. Edit
 * works on a copy of the node's view model in a modal WPF dialog and keeps that copy only when the
 * user clicks OK. The two selection handlers open variable-selection dialogs against the node's
 * first input and write the chosen variables back into the specification. ExecuteModelBase then
 * creates a STATISTICA analysis, turns each specification value and index into a ScatterIcons
 * option, and adds the resulting graphs to the results collection. All of these members share the
 * view model held in the base class's _Parameters, and the handlers and Edit also use the node
 * pointer ThisNodePtr.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.Model.Support;
using ScatterIconPlots2DViewModel = AlreRen.DataMinerNodes.ViewModel.ScatterIconPlots2D;
using ScatterIconPlots2DView = AlreRen.DataMinerNodes.View.ScatterIconPlots2D;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
  /// <summary>
  /// Contains the Model of the Scatter Icon Plots
  /// </summary>
  [Guid("c9e2a269-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
  public class ScatterIconPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, IScatterIconPlots2DModel
  {
    /// <summary>
    /// Casts the base-class parameter object to this node's view model, so reading it throws
    /// InvalidCastException if a view model of another type was stored there.
    /// </summary>
    private ScatterIconPlots2DViewModel Parameters { get { return (ScatterIconPlots2DViewModel)_Parameters; } set { _Parameters = value; } }

    /// <summary>
    /// Builds a new view model with default settings each time it is read; no instance is cached.
    /// </summary>
    public override ViewModelMainBase NewParameters 
    { 
      get 
      { 
        return new ScatterIconPlots2DViewModel(); 
      } 
    }

    #region IDMNode Members
    /// <summary>
    /// Define the placement of the node where the node will be inserted when dragged to the Data Miner diagram.
    /// </summary>
    public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

    /// <summary>
    /// CLSID of the Node
    /// </summary>
    public string CLSID { get { return "{c9e2a269-3d45-11d4-9ff4-00c04fa0d540}"; } }
    #endregion

    #region Event Handlers

    /// <summary>
    /// Implements the SelectVariables event of the IModel interface.
    /// </summary>
    public override void event_SelectVariables(Object sender, ViewModelEventArgs e)
    {
      // The event may carry either the specification itself or an object that exposes it through a
      // property named Specifications, so the runtime type decides how the specification is
      // fetched.
      Type type = e.Parameters.GetType();
      ScatterIconPlots2DSpec MySpecification;
      // IsSubclassOf is false for GraphsCommonSpecifications itself, so an object of exactly that
      // type takes the reflection branch.
      if (type.IsSubclassOf(typeof(GraphsCommonSpecifications)))
      {
        MySpecification = (ScatterIconPlots2DSpec)e.Parameters;
      }
      else
      {
        // Reads the Specifications property by reflection, which lets any parameter type with such
        // a property feed this handler.
        MySpecification = (ScatterIconPlots2DSpec)(type.GetProperty("Specifications").GetValue(e.Parameters, null));
      }

      bool success = false;
      // The dialog opens only when the node has at least one input data source; otherwise the same
      // error is shown and the specification is left unchanged.
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
      {
        InputSpreadsheet theSpreadsheet;

        // Any exception while reading the structure of input 1 is turned into null, so both kinds
        // of failure reach the single error-and-return path below.
        try
        {
          theSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out success);
        }
        catch (Exception)
        {
          theSpreadsheet = null;
        }

        if (theSpreadsheet == null)
        {
          ModelBase.ShowErrorMessage(DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
          return;
        }

        // The variable count of the input is passed as the last numeric argument of the
        // icon-variable role in the dialog call below.
        int numberOfVariablesInInputData = theSpreadsheet.NumberOfVariables;

        // The dialog's owner handle is taken from the WPF window that contains the control that
        // raised the event.
        IntPtr hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>(sender as FrameworkElement)).Handle;

        // The current selections are boxed as objects and passed by ref, so the dialog opens with
        // them preselected and returns the new choices in the same variables.
        object firstVariable = MySpecification.FirstVariableString;
        object secondVariable = MySpecification.SecondVariableString;
        object thirdVariable = MySpecification.ThirdVariableString;
        object fourthVariable = MySpecification.FourthVariableString;
        if (
          DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int)hWndParent, FLAGFOR_VARIABLE_DIALOG, true, null,
            Resource.ID_SELECT_SCATTERICONPLOTS2DVARS,
            Resource.ID_XLABEL, 2, 1, 1, ref firstVariable,
            Resource.ID_YLABEL, 2, 1, 1, ref secondVariable,
            Resource.ID_ICONS, 2, 2, numberOfVariablesInInputData, ref thirdVariable,
            Resource.ID_WEIGHTVARS, 2, 0, 1, ref fourthVariable)
          )
        {
          // Runs only when the dialog returns true; a cancelled dialog leaves both the display
          // settings and the four variable strings as they were.
          MySpecification.ResetDisplayOnVariableSelection();
          // The as casts give null for any result that is not a string; a null fourth variable
          // later makes Execute leave out the weight part of the variable string.
          MySpecification.FirstVariableString = firstVariable as String;
          MySpecification.SecondVariableString = secondVariable as String;
          MySpecification.ThirdVariableString = thirdVariable as String;
          MySpecification.FourthVariableString = fourthVariable as String;
        }
      }
      else
        ModelBase.ShowErrorMessage(DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
    }
    
    /// <summary>
    /// This method implements the Case Labels Variable Selection Event Handler that is specific to this plot.
    /// </summary>
    public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
    {
      // Casts the arguments to ViewModelEventArgs and the parameters to this node's view model;
      // other types throw InvalidCastException.
      ScatterIconPlots2DViewModel parameters = (ScatterIconPlots2DViewModel)((ViewModelEventArgs)e).Parameters;
      bool success = false;
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
      {
        InputSpreadsheet theSpreadsheet;

        try
        {
          theSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out success);
        }
        catch (Exception)
        {
          theSpreadsheet = null;
        }

        if (theSpreadsheet == null)
        {
          ModelBase.ShowErrorMessage(DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
          return;
        }

        // The stored case-label list seeds the dialog through the ref argument and receives the
        // user's new choice.
        object caseLabelVariableList = parameters.Specifications.CaseLabelVariableList;

        IntPtr hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>(sender as FrameworkElement)).Handle;
        // Reopens the dialog for as long as it reports success but leaves the list null; a false
        // result ends the handler with the stored list unchanged.
        do
        {
          if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWndParent, (int)VARTYPE.VARIABLE, null,
                    Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, 1, 0, 1, ref caseLabelVariableList))
            return;
        } while (caseLabelVariableList == null);

        // The dialog returns variable indexes, which are turned into names using the spreadsheet
        // read above, so the specification stores names rather than positions.
        int[] SelectedVariables = SupportFunctions.ConvertToArray<int>(caseLabelVariableList);
        parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(SelectedVariables, theSpreadsheet, 0);
      }
      else
        ModelBase.ShowErrorMessage(DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
    }
    #endregion

    #region Edit, Execute methods
    /// <summary>
    /// This method implements the Edit function in the IDMNode interface;
    /// it is also called from the constructor of the class which derives from ModelBase.
    /// </summary>
    /// <param name="bChangesMade">Returns whether changes to the parameters were made.</param>
    /// <param name="bOutputDatasetChanged">Returns whether the output dataset was changed.</param>
    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      // Both outputs stay false unless the user confirms the dialog.
      bChangesMade = false;
      bOutputDatasetChanged = false;

      // Get a copy of the Parameters (in this case, the specifications)
      ScatterIconPlots2DViewModel newParameters = (ScatterIconPlots2DViewModel)Parameters.CreateCopy();

      // Wire commands so that they can be executed from the view
      newParameters.WireCommands(this);

      // Create new view
      ScatterIconPlots2DView panelDataMiner = new ScatterIconPlots2DView();

      // Give the panel our set of parameters
      panelDataMiner.DataContext = newParameters;

      // Show the dialog; if user clicks OK then set edited parameters into current set of parameters
      if (panelDataMiner.ShowDialog(HWNDParent, this) == true)
      {
        // Get edited parameters from the view
        Parameters = (ScatterIconPlots2DViewModel)panelDataMiner.DataContext;
        
        // Indicate that changes to the parameters are made;
        // This will also cause the dataset manager information string to be recalculated the next
        // time it's queried.
        bChangesMade = true;

        // Set on every OK, even if no value was edited, so the output dataset is always treated as
        // changed after a confirmed edit.
        bOutputDatasetChanged = true;
      }
    }

    /// <summary>
    /// Implements the Execute method of the IDMNode interface.
    /// </summary>
    /// <param name="DataMiner">This IDMNodeHelper object could be used for generating the graph. </param>
    /// <param name="pThisNode"> The current DataMinerNode.</param>
    /// <param name="inputDescriptorArray"> Array of input descriptors that can be used for creating the graph. </param>
    /// <param name="pResultsDocs">Collection for new documents containing graphs.</param>
    /// <param name="ppOutputData">An InputDescriptor for the final version of the dataset.</param>
    public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
    {
      // Stays null on every path, so this node hands no dataset on to later nodes.
      ppOutputData = null;

      // Without an array of inputs the method returns before creating any analysis or graph.
      if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(Array)))
        return;

      InputDescriptor inputData = null;
      // Only a single input descriptor is used; with zero or several, inputData stays null and the
      // analysis is created without input data. The element is read at GetLowerBound(0) because
      // arrays from COM may not start at index 0.
      if (((Array)inputDescriptorArray).Length == 1)
        inputData = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

      // The analysis's Dialog object is cast to ScatterIcons, and all graph settings below go
      // through it.
      Analysis SAData = (Analysis)pThisNode.Application.Analysis(AnalysisIdentifier.STA_OutWGDC, inputData);
      ScatterIcons ThisGraph = (ScatterIcons)SAData.Dialog;

      // Builds a pipe-separated variable list, for example X "3", Y "4", icons "5-7" give "3 | 4 |
      // 5-7 ", and a weight "8" then makes it "3 | 4 | 5-7  | 8 " with two spaces before the last
      // bar.
      String myVars = string.Format("{0} | {1} | {2} ", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString, Parameters.Specifications.ThirdVariableString);
      if (Parameters.Specifications.FourthVariableString != null)
        myVars = string.Format("{0} | {1} ", myVars, Parameters.Specifications.FourthVariableString);
      ThisGraph.set_Variables(myVars);

      // Applies the selection conditions after the variables are set on the graph.
      SelectionConditions(SAData, DataMiner, pThisNode, inputData, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

      // Graph type indexes 0 to 7 each pick one icon type; any other value leaves the analysis's
      // own default icon type in place.
      int cur = this.Parameters.Specifications.GraphTypesIndex;
      switch (cur)
      {
        case 0:
          ThisGraph.GraphType = TypeOfIcon.ICN_LINE;
          break;
        case 1:
          ThisGraph.GraphType = TypeOfIcon.ICN_SEGMENT;
          break;
        case 2:
          ThisGraph.GraphType = TypeOfIcon.ICN_STARS;
          break;
        case 3:
          ThisGraph.GraphType = TypeOfIcon.ICN_POLYGONS;
          break;
        case 4:
          ThisGraph.GraphType = TypeOfIcon.ICN_SUNS;
          break;
        case 5:
          ThisGraph.GraphType = TypeOfIcon.ICN_CHERNOFFS;
          break;
        case 6: 
          ThisGraph.GraphType = TypeOfIcon.ICN_ZIG;
          break;
        case 7:
          ThisGraph.GraphType = TypeOfIcon.ICN_GLYPH;
          break;
      }

      // The style flags are copied straight from the specification.
      ThisGraph.GraphStyle = Parameters.Specifications.UseGraphStyle;
      ThisGraph.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

      ThisGraph.Options.Title = Parameters.Specifications.DisplayTitleText;

      // Display default title/footnote and disable user specified title/footnote
      if(Parameters.Specifications.HistDisplayDefaultTitle){ ThisGraph.Options.DisplayDefaultTitle = true;}
      else{ThisGraph.Options.DisplayDefaultTitle = false;}

      // The footnote text is assigned only when the default footnote is turned on; otherwise any
      // footnote text in the specification is ignored.
      if(Parameters.Specifications.HistDisplayFootnote){ 
        ThisGraph.Options.DisplayDefaultFootnote = true;
        ThisGraph.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
      }
      else{ThisGraph.Options.DisplayDefaultFootnote = false;}

      // Title Location
      cur = this.Parameters.Specifications.TitleLocationIndex;
      // Title location indexes 0 to 3 map to top, bottom, left and right positions; other values
      // keep the graph's default position.
      switch (cur)
      {
        case 0:
          ThisGraph.Options.TitlePosition = PositionOfTitle.TITLEPOSITION_TOP_CENTER;
          break;
        case 1:
          ThisGraph.Options.TitlePosition = PositionOfTitle.TITLEPOSITION_BOTTOM_CENTER;
          break;
        case 2:
          ThisGraph.Options.TitlePosition = PositionOfTitle.TITLEPOSITION_LEFT_LEFTALIGN;
          break;
        case 3:
          ThisGraph.Options.TitlePosition = PositionOfTitle.TITLEPOSITION_RIGHT_LEFTALIGN;
          break;
      }

      // Case labeling
      cur = this.Parameters.Specifications.CaseLabelTypeIndex;
      // Only the variable-name labelling mode (index 1) also sets the label variable, turning the
      // stored names into a macro string for the input.
      switch (cur)
      {
        case 0:
          ThisGraph.Options.DisplayCaseLabels = CaseLabelType.CASELABELSYN;
          break;
        case 1:
          ThisGraph.Options.DisplayCaseLabels = CaseLabelType.CASELABELSVARNAME;
          ThisGraph.Options.CaseLabelsVariable = VariableNamesToMacroString(this.Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
          break;
        case 2:
          ThisGraph.Options.DisplayCaseLabels = CaseLabelType.CASELABELS;
          break;
      }

      // Display Case labels on graph
      if (Parameters.Specifications.HistDisplayCaseLabels) { ThisGraph.Options.DisplayCaseLabelsOnOff = true; }
      else { ThisGraph.Options.DisplayCaseLabelsOnOff = false; }

      // Display text variable values
      if (Parameters.Specifications.HistDisplayTextLabels) { ThisGraph.Options.DisplayTextValuesAsAxisValues = true; }
      else { ThisGraph.Options.DisplayTextValuesAsAxisValues = false; }

      // Axis Specifications
      switch (Parameters.Specifications.AxisTypesX)
      {
        // The X axis scale is passed through as the same ScaleType value; any type other than
        // these five leaves the X axis as the analysis set it.
        case ScaleType.RAW:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_X, ScaleType.RAW);
          break;
        case ScaleType.DISCRETE:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_X, ScaleType.DISCRETE);
          break;
        case ScaleType.LOG:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_X, ScaleType.LOG);
          break;
        case ScaleType.CATEGORICAL:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_X, ScaleType.CATEGORICAL);
          break;
        case ScaleType.PROBABILITY:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_X, ScaleType.PROBABILITY);
          break;
      }

      // The Y axis follows the same rule as the X axis.
      switch (Parameters.Specifications.AxisTypesY)
      {
        case ScaleType.RAW:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_Y, ScaleType.RAW);
          break;
        case ScaleType.DISCRETE:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_Y, ScaleType.DISCRETE);
          break;
        case ScaleType.LOG:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_Y, ScaleType.LOG);
          break;
        case ScaleType.CATEGORICAL:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_Y, ScaleType.CATEGORICAL);
          break;
        case ScaleType.PROBABILITY:
          ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_Y, ScaleType.PROBABILITY);
          break;
      }

      // The Z and second Y axes are always set to raw scaling, whatever the specification holds.
      ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_Z, ScaleType.RAW);
      ThisGraph.Options.set_AxisType(ScaleAxis.SCALE_Y2, ScaleType.RAW);

      // Coordinate system
      cur = this.Parameters.Specifications.CoordinateSystemIndex;
      // Like the other index switches below, an index outside the listed cases leaves the option
      // at its default.
      switch (cur)
      {
        case 0:
          ThisGraph.Options.CoordinateSystem = PlotCoordinate.COORD_CARTESIAN;
          break;
        case 1:
          ThisGraph.Options.CoordinateSystem = PlotCoordinate.COORD_POLAR;
          break;
      }

      // XY axes position
      cur = this.Parameters.Specifications.XYAxisPositionIndex;
      switch (cur)
      {
        case 0:
          ThisGraph.Options.XYAxisPosition = PlotOrientation.PLOT_LEFT_BOTTOM;
          break;
        case 1:
          ThisGraph.Options.XYAxisPosition = PlotOrientation.PLOT_RIGHT_TOP;
          break;
      }

      // Display fit function in title
      cur = this.Parameters.Specifications.DisplayFitExpressionInTitleIndex;
      // Index 0 shows the fit expression, 1 uses the FIT_EXCEL form, and 2 hides it.
      switch (cur)
      {
        case 0:
          ThisGraph.Options.DisplayFitExpressionInTitle = FitExpressionOption.FIT_SHOW;
          break;
        case 1:
          ThisGraph.Options.DisplayFitExpressionInTitle = FitExpressionOption.FIT_EXCEL;
          break;
        case 2:
          ThisGraph.Options.DisplayFitExpressionInTitle = FitExpressionOption.FIT_HIDE;
          break;
      }

      // Polynomial function order
      cur = this.Parameters.Specifications.PolynomialOrderIndex;
      // Indexes 0 to 3 choose polynomial orders one to four.
      switch (cur)
      {
        case 0:
          ThisGraph.Options.PolynomialOrder = PolynomialOrderType.POLYORDER_LINEAR;
          break;
        case 1:
          ThisGraph.Options.PolynomialOrder = PolynomialOrderType.POLYORDER_QUADRATIC;
          break;
        case 2:
          ThisGraph.Options.PolynomialOrder = PolynomialOrderType.POLYORDER_CUBIC;
          break;
        case 3:
          ThisGraph.Options.PolynomialOrder = PolynomialOrderType.POLYORDER_QUARTIC;
          break;
      }

      // Logarithmic function base
      cur = this.Parameters.Specifications.LogBaseIndex;
      // Index 0 chooses base 2 and index 1 chooses natural logarithms.
      switch (cur)
      {
        case 0:
          ThisGraph.Options.LogBase = LogOption.LOGBASE_BASE2;
          break;
        case 1:
          ThisGraph.Options.LogBase = LogOption.LOGBASE_NATURAL;
          break;
      }

      // Display progress bar 
      cur = this.Parameters.Specifications.DisplayProgressBarIndex;
      // The index is inverted into a flag: 0 shows the progress bar and 1 hides it.
      switch (cur)
      {
        case 0:
          ThisGraph.Options.DisplayProgressBar = true;
          break;
        case 1:
          ThisGraph.Options.DisplayProgressBar = false;
          break;
      }

      // Random sampling
      if (Parameters.Specifications.HistSamplingEnable)
      {
        // When sampling is on, exactly one of the two size settings is used, chosen by
        // HistAppxNumCases; the (int) conversions drop any fractional part of the stored size or
        // percent.
        ThisGraph.Options.RandomSampling = true;
        if (Parameters.Specifications.HistAppxNumCases)
        {
          ThisGraph.Options.RandomSamplingMethod = MethodOfSubSampling.SUBSAMPLE_N_OF_1_TO_N_OF_CASES;
          ThisGraph.Options.RandomSamplingSubsetSize = (int)Parameters.Specifications.HistAppNumCases;
        }
        else
        {
          ThisGraph.Options.RandomSamplingMethod = MethodOfSubSampling.SUBSAMPLE_N_OF_CASES_APPROXIMATE;
          ThisGraph.Options.RandomSamplingSubsetPercent = (int)Parameters.Specifications.HistAppPercentCases;
        }
      }
      else
      {
        // With sampling off, neither sampling method nor size is set.
        ThisGraph.Options.RandomSampling = false;
      }

      // The generated graph collection becomes this node's result document.
      pResultsDocs.Add(ThisGraph.Graphs);

      // KeepAlive keeps the analysis reachable until the graphs have been added; the forced
      // collection and wait then let finalizers run for objects that are no longer reachable
      // before the method returns.
      GC.KeepAlive(SAData);
      GC.Collect(); GC.WaitForPendingFinalizers();
    }
    #endregion
  }
}
