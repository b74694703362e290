/*
 * Configures and runs a general linear model multiple regression as a COM-visible data miner node
 * through the STATISTICA automation objects. Edit shows a WPF dialog on a copy of the stored view
 * model and keeps that copy only when the dialog returns true. event_SelectVariables fills the
 * dependent and predictor strings of the view model it receives from a variable selection dialog.
 * ExecuteModelBase reads the stored Parameters: it starts the analysis on the input, runs it past
 * startup, writes the specifications, and runs it again. On the results dialog it sets options,
 * adds each requested document to pResultsDocs, and may emit predicted values downstream and a
 * PMML node.
 */
using Window = System.Windows.Window;
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GLM;

namespace AlreRen.DataMinerNodes.Model
{
  /// <summary>
  /// The Guid here and the string returned by CLSID hold the same value, so a change to one must be
  /// made to the other.
  /// </summary>
  [Guid("c9e2a1eb-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class GLMMultipleRegression : LinearModelBase, IModelUnitTesting, IDMNode , ViewModel.Nodes.GLM.IGLMModel
  {
    /// <summary>
    /// Hides the base Parameters with a typed view of the inherited _Parameters field; the getter
    /// casts on each read, so storing any other view model type in _Parameters makes every read
    /// throw.
    /// </summary>
    private new ViewModel.Nodes.GLM.GLMMultipleRegression Parameters
    {
      get
      {
        return (ViewModel.Nodes.GLM.GLMMultipleRegression) _Parameters;
      }
      set
      {
        _Parameters = value;
      }
    }

    /// <summary>
    /// Each read builds a new view model, so the result is never the stored Parameters object and
    /// changes to it do not reach this node.
    /// </summary>
    public override ViewModelMainBase NewParameters
    {
      get
      {
        return (ViewModelMainBase) new ViewModel.Nodes.GLM.GLMMultipleRegression();
      }
    }

    /// <summary>
    /// Always reports analysis placement; nothing in the class changes it.
    /// </summary>
    public DMNodePlacement Placement
    {
      get
      {
        return DMNodePlacement.scDMPlacementAnalysis;
      }
    }

    public string CLSID
    {
      get
      {
        return "{c9e2a1eb-3d45-11d4-9ff4-00c04fa0d540}";
      }
    }

    /// <summary>
    /// Works on the view model carried in the event arguments, not on Parameters, so during Edit it
    /// changes the dialog's working copy. With no input data source it returns at once and changes
    /// nothing.
    /// </summary>
    public override void event_SelectVariables(object sender, ViewModelEventArgs e)
    {
      ViewModel.Nodes.GLM.GLMMultipleRegression parameters = (ViewModel.Nodes.GLM.GLMMultipleRegression) e.Parameters;
      bool outputDsIsReadOnly = false;
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
        return;
      InputSpreadsheet inputSpreadsheet;
      // A thrown exception is folded into the null case below, so a failed structure read and a
      // missing structure both end with the same error message and no change.
      try
      {
        inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out outputDsIsReadOnly);
      }
      catch (Exception)
      {
        inputSpreadsheet = (InputSpreadsheet) null;
      }
      if (inputSpreadsheet == null)
      {
        ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
      }
      else
      {
        // The variable count bounds both lists in the dialog call, and the current strings go in
        // by ref so the dialog starts from the present selection and hands back the new one.
        int numberOfVariables = inputSpreadsheet.NumberOfVariables;
        object dependentVariable = parameters.Specifications.FirstVariableString;
        object predictorVariables = parameters.Specifications.ThirdVariableString;
        parameters.Specifications.VariableList = VariablesStringToArray("*");
        // Takes the handle of the WPF window that contains the sender and passes it as the parent
        // of the native selection dialog.
        IntPtr hwndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement) sender)).Handle;
        // A false result ends the handler before any parameter is touched, so the old dependent
        // and predictor strings stay as they were.
        if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int) hwndParent, FLAGFOR_VARIABLE_DIALOG, false, (object) null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 1, numberOfVariables, ref dependentVariable, Resource.ID_PREDICTORVARIABLES, 2, 2, numberOfVariables, ref predictorVariables))
          return;
        // The display reset runs before the new strings are stored and before Initialize, so
        // dependent displays are rebuilt from the new selection rather than the old one.
        parameters.Specifications.ResetDisplayOnVariableSelection();
        parameters.Specifications.FirstVariableString = dependentVariable as string;
        parameters.Specifications.ThirdVariableString = predictorVariables as string;
        // Once the lists are reinitialised, the categorical factor, residual dependent and
        // assumption dependent displays are reset to "All" in all three of their text slots.
        parameters.Specifications.Initialize((short) 1);
        string allText = "All";
        parameters.Specifications.CategoricalFactorIndexDisplay = new TextDisplay(allText, allText, allText);
        parameters.Specifications.DependentVariableIndexResidDisplay = new TextDisplay(allText, allText, allText);
        parameters.Specifications.AssumptionDependentVariableDisplay = new TextDisplay(allText, allText, allText);
      }
    }

    /// <summary>
    /// Both flags start false and become true together only on a confirmed dialog. The dialog edits
    /// a copy made by CreateCopy, so a cancel leaves the stored Parameters untouched.
    /// </summary>
    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      bChangesMade = false;
      bOutputDatasetChanged = false;
      ViewModel.Nodes.GLM.GLMMultipleRegression viewModel = (ViewModel.Nodes.GLM.GLMMultipleRegression) Parameters.CreateCopy();
      viewModel.WireCommands(this);
      // The copy receives the full variable list of the current input before the view binds to it.
      viewModel.Specifications.VariableList = this.GetAllVariables();
      AlreRen.DataMinerNodes.View.GLMMultipleRegression view = new AlreRen.DataMinerNodes.View.GLMMultipleRegression()
      {
        DataContext = (object) viewModel
      };
      // A null result is treated like false: only an explicit true falls through to the commit
      // below.
      bool? dialogResult = view.ShowDialog(this.HWNDParent, (IModelUnitTesting) this);
      if (!dialogResult.HasValue || !dialogResult.Value)
        return;
      // The stored parameters are replaced by the view's DataContext, which is the edited copy set
      // just above.
      Parameters = (ViewModel.Nodes.GLM.GLMMultipleRegression) view.DataContext;
      bChangesMade = true;
      bOutputDatasetChanged = true;
    }

    /// <summary>
    /// ppOutputData is null on every early return and is only set further down when predicted
    /// values are the chosen output type. The analysis runs twice: once past the startup dialog and
    /// once after the specifications are written.
    /// </summary>
    public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
    {
      InputDescriptor inputDescriptor = (InputDescriptor) null;
      ppOutputData = (InputDescriptor) null;
      // Returns with no analysis when the input is null, is not an array, or is an empty array.
      if ((inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof (Array)) || ((Array) inputDescriptorArray).Length == 0)
        return;
      // Only a single input is read. With two or more entries inputDescriptor stays null and the
      // analysis is started with null. GetLowerBound is used so the first element is read even
      // when the array does not start at zero.
      if (((Array) inputDescriptorArray).Length == 1)
        inputDescriptor = (InputDescriptor) ((Array) inputDescriptorArray).GetValue(((Array) inputDescriptorArray).GetLowerBound(0));
      Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.staFGeneral, (object) inputDescriptor);
      STAVGLM.GLMStartup dialog = (STAVGLM.GLMStartup) analysis.Dialog;
      // The first Run must come before the cast at the specifications step, since the code reads
      // the specifications dialog from analysis.Dialog only after this call.
      analysis.Run();
      // Without a dependent variable the method stops after the first Run; no result documents are
      // added and ppOutputData stays null.
      if (Parameters.Specifications.FirstVariableString == null)
        return;
      int firstVariablesCount = Parameters.Specifications.FirstVariablesCount;
      // Builds the variable spec as dependents, an empty middle section and predictors. For
      // example "Y" and "X1 X2" give "Y | | X1 X2".
      string variables = string.Format("{0} | | {1}", (object) Parameters.Specifications.FirstVariableString, (object) Parameters.Specifications.ThirdVariableString);
      STAVGLM.GLMSpecifications glmSpecifications = (STAVGLM.GLMSpecifications) analysis.Dialog;
      // Case weights and selection conditions are applied to the analysis before the variable spec
      // is assigned below.
      CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
      SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
      glmSpecifications.Variables = variables;
      bool outputDsIsReadOnly = false;
      // The input structure is read here only so the test sample code below can be turned into its
      // numeric value.
      InputSpreadsheet inputDatasetStructure = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out outputDsIsReadOnly);
      if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
      {
        Parameters.Specifications.TestSample.SetParametersObject((ITestSampleModel) this);
        // Writes the first test sample variable and the value that get_TextLabelValue returns for
        // the selected code as an integer. For example variable "Sample" whose selected code maps
        // to 2 gives "Sample 2". Convert.ToInt32 throws if that value cannot be converted.
        glmSpecifications.CrossValidation = string.Format("{0} {1}", (object) Parameters.Specifications.TestSample.VariablesForAnalysis[0], (object) Convert.ToInt32(inputDatasetStructure.get_TextLabelValue(Parameters.Specifications.TestSample.VariablesForAnalysis[0], Parameters.Specifications.TestSample.CodeSelected, true)));
      }
      // Both tolerances are copied unchanged from the parameters.
      glmSpecifications.SweepDelta = Parameters.Specifications.SweepDelta;
      glmSpecifications.InverseDelta = Parameters.Specifications.InverseDelta;
      // Sigma restriction is only written when no random factors are set; with random factors the
      // analysis keeps its own setting.
      if (Parameters.Specifications.RandomFactorVariables == null)
      {
        if (Parameters.Specifications.SigmaRestricted)
          glmSpecifications.SigmaRestricted = (short) 1;
        else
          glmSpecifications.SigmaRestricted = (short) 0;
      }
      // Each of these options is only ever set to 1 when its flag is true and is never written as
      // 0, so an unchecked option keeps whatever value the analysis already has.
      if (Parameters.Specifications.NoIntercept)
        glmSpecifications.NoIntercept = (short) 1;
      if (Parameters.Specifications.LackofFit)
        glmSpecifications.LackOfFit = (short) 1;
      if (Parameters.Specifications.Sequential)
        glmSpecifications.TypeISumOfSquares = (short) 1;
      if (Parameters.Specifications.Partial)
        glmSpecifications.TypeIISumOfSquares = (short) 1;
      if (Parameters.Specifications.Orthogonal)
        glmSpecifications.TypeIIISumOfSquares = (short) 1;
      if (Parameters.Specifications.Estimable)
        glmSpecifications.TypeIVSumOfSquares = (short) 1;
      if (Parameters.Specifications.FullRank)
        glmSpecifications.TypeVSumOfSquares = (short) 1;
      if (Parameters.Specifications.Unique)
        glmSpecifications.TypeVISumOfSquares = (short) 1;
      // The second Run moves on from the specifications. If the dialog that follows is not
      // GLMResults, nothing else happens: no documents, no downstream output and none of the
      // collection calls at the end.
      analysis.Run();
      if (analysis.Dialog is STAVGLM.GLMResults)
      {
        ((STAVGLM.GLMResults) analysis.Dialog).MoreOrLessResultsOptions();
        STAVGLM.GLMResults staVglmResults = (STAVGLM.GLMResults) analysis.Dialog;
        // Confidence limit and highlighting level are copied straight from the results parameters.
        staVglmResults.PForConfidenceLimits = Parameters.Results.ConfidenceLimit;
        staVglmResults.PLevelForHighlighting = Parameters.Results.SignificanceLevel;
        if (Parameters.Results.SummaryPillais)
          staVglmResults.Pillai = (short) 1;
        if (Parameters.Results.SummaryHotelling)
          staVglmResults.Hotelling = (short) 1;
        if (Parameters.Results.SummaryRoys)
          staVglmResults.Roy = (short) 1;
        // Each checked option adds the document read from the matching results property; unchecked
        // ones are never read.
        if (Parameters.Results.AllEffects)
          pResultsDocs.Add(staVglmResults.TestOfAllEffects);
        if (Parameters.Results.EffectsSize)
          pResultsDocs.Add(staVglmResults.EffectSizeAndPower);
        if (Parameters.Results.DesignTerms)
          pResultsDocs.Add(staVglmResults.DesignTerms);
        if (Parameters.Results.WholeModelR)
          pResultsDocs.Add(staVglmResults.WholeModelR);
        if (Parameters.Results.Coefficient)
          pResultsDocs.Add(staVglmResults.Coefficients);
        if (Parameters.Results.UniVariateResults)
          pResultsDocs.Add(staVglmResults.UnivariateResults);
        if (Parameters.Results.CellStatistics)
          pResultsDocs.Add(staVglmResults.DescriptiveCellStatistics);
        if (Parameters.Specifications.AssumptionDependentVariable != null)
          staVglmResults.set_VariablesForTestsOfAssumptions(VariableNamesToMacroString(Parameters.Specifications.AssumptionDependentVariable, DataMiner, pThisNode));
        // The effect for assumption tests is taken from the SecondVariableString list at
        // CategoricalVariableAssumption, so that index must fall inside the list.
        if (Parameters.Specifications.SecondVariableString != null)
          staVglmResults.set_EffectForTestsOfAssumptions(this.VariablesStringToArray(Parameters.Specifications.SecondVariableString)[Parameters.Results.CategoricalVariableAssumption]);
        // ResultsSelection is assigned "1" before each within-cell plot below is read, so every
        // one of these plots is requested with that selection in place.
        if (Parameters.Results.DistributionHistogram)
        {
          staVglmResults.ResultsSelection = "1";
          pResultsDocs.Add(staVglmResults.HistogramsOfWithinCellValues);
        }
        if (Parameters.Results.DistributionNormalPP)
        {
          staVglmResults.ResultsSelection = "1";
          pResultsDocs.Add(staVglmResults.NormalProbabilityPlotsOfWithinCellValues);
        }
        if (Parameters.Results.DistributionDetrented)
        {
          staVglmResults.ResultsSelection = "1";
          pResultsDocs.Add(staVglmResults.DetrendedNormalPlotsOfWithinCellValues);
        }
        if (Parameters.Results.DistributionScatterplots)
        {
          staVglmResults.ResultsSelection = "1";
          pResultsDocs.Add(staVglmResults.ScatterplotsOfWithinCellValues);
        }
        if (Parameters.Results.DistributionMatrix)
        {
          staVglmResults.ResultsSelection = "1";
          pResultsDocs.Add(staVglmResults.ScatterplotMatrixOfWithinCellValues);
        }
        if (Parameters.Results.HalfNormalPlotCorrs)
          pResultsDocs.Add(staVglmResults.HalfNormalPlotOfZTransformedWithinCellCorrelations);
        // The profiler is configured only when profiler dependents exist and at least one profiler
        // output (view, surface or contour) is requested.
        if (Parameters.Specifications.DependentVariableProfiler != null && (Parameters.Results.View || Parameters.Results.Graph1 || Parameters.Results.Graph2))
        {
          staVglmResults.set_VariablesForDesirabilityProfiler(VariableNamesToMacroString(Parameters.Specifications.DependentVariableProfiler, DataMiner, pThisNode));
          // The three factor settings are checked on their own, not as alternatives, so more than
          // one can be set to 1 at once.
          if (Parameters.Specifications.SetFactorsAtMean)
            staVglmResults.SetFactorsAtMean = (short) 1;
          if (Parameters.Specifications.SetFactorsAtOptimum)
            staVglmResults.SetFactorsAtOptimum = (short) 1;
          if (Parameters.Specifications.SetFactorsAtUserDefinedValue)
          {
            staVglmResults.SetFactorsAtUserdefinedValues = (short) 1;
            staVglmResults.UserDefinedFactorValuesForProfiler = Parameters.Specifications.UserDefinedFactorValue;
          }
          char[] trimChars = new char[2]{ '|', ' ' };
          // The analysis' current grid is split on '|' so a predictor whose minimum equals its
          // maximum keeps the segment the analysis already had at the same index; gridValues must
          // therefore have a segment for each such predictor.
          string factorGridSpecifications = staVglmResults.get_FactorGridSpecifications();
          char[] gridSeparator = new char[1]{ '|' };
          string[] gridValues = factorGridSpecifications.Split(gridSeparator);
          string factorGrid = "";
          string[] stringArrayForParameter = this.VariablesStringToArray(Parameters.Specifications.ThirdVariableString);
          if (stringArrayForParameter != null)
          {
            // For each predictor with a real range, a segment of quoted name, minimum, maximum and
            // step count is written. For example "\"X1\" 0 10 5 | ". The name comes from the
            // predictor list at the predictor's index, so the min, max and step arrays must be at
            // least as long as the predictor list.
            for (int index = 0; index < stringArrayForParameter.Length; ++index)
            {
              if (Parameters.Specifications.MinimunFactorValueArray[index] != Parameters.Specifications.MaximumFactorValueArray[index])
                factorGrid = factorGrid + "\"" + stringArrayForParameter[index] + "\" " + (object) Parameters.Specifications.MinimunFactorValueArray[index] + " " + (object) Parameters.Specifications.MaximumFactorValueArray[index] + " " + (object) Parameters.Specifications.NumberOfSStepsArray[index] + " | ";
              else
                factorGrid = factorGrid + gridValues[index] + " |";
            }
          }
          // Trailing bars and spaces are trimmed, so "\"X1\" 0 10 5 | " becomes "\"X1\" 0 10 5".
          // If no predictor list is returned, an empty grid string is written.
          factorGrid = factorGrid.TrimEnd(trimChars);
          staVglmResults.set_FactorGridSpecifications(factorGrid);
          char[] spaceSeparator;
          if (Parameters.Specifications.ShowDesirabilityFunction)
          {
            staVglmResults.ShowDesirabilityFunction = (short) 1;
            // Runs eight rewrites in fixed order, each a read, split and write back of one
            // analysis macro string. Indexes 0, 2 and 4 use the low, medium and high value arrays;
            // 1, 3 and 5 use the desirability arrays; 6 and 7 use the curvature arrays. The index
            // is passed on to MakeDesirablilityMacroString each time, and the default branch is
            // never reached because index stays between 0 and 7.
            for (short index = 0; (int) index < 8; ++index)
            {
              switch (index)
              {
                case 0:
                {
                  // The current low factor values are split on single spaces and rebuilt for each
                  // profiler dependent; profilerCount comes from DependentVariableProfiler, which
                  // the enclosing check guarantees is not null.
                  string macroString = staVglmResults.get_LowFactorValues();
                  spaceSeparator = new char[1]{ ' ' };
                  string[] macroValues = macroString.Split(spaceSeparator);
                  int profilerCount = Parameters.Specifications.DependentVariableProfiler.Length;
                  string desirabilityMacroString = this.MakeDesirablilityMacroString((int) index, profilerCount, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray, Parameters.Specifications.HighValueArray, macroValues);
                  staVglmResults.set_LowFactorValues(desirabilityMacroString);
                  continue;
                }
                case 1:
                {
                  string macroString = staVglmResults.get_DesirabilityLowFactorValues();
                  spaceSeparator = new char[1]{ ' ' };
                  string[] macroValues = macroString.Split(spaceSeparator);
                  int profilerCount = Parameters.Specifications.DependentVariableProfiler.Length;
                  string desirabilityMacroString = this.MakeDesirablilityMacroString((int) index, profilerCount, Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray, Parameters.Specifications.HighDesirabilityArray, macroValues);
                  staVglmResults.set_DesirabilityLowFactorValues(desirabilityMacroString);
                  continue;
                }
                case 2:
                {
                  string macroString = staVglmResults.get_MediumFactorValues();
                  spaceSeparator = new char[1]{ ' ' };
                  string[] macroValues = macroString.Split(spaceSeparator);
                  int profilerCount = Parameters.Specifications.DependentVariableProfiler.Length;
                  string desirabilityMacroString = this.MakeDesirablilityMacroString((int) index, profilerCount, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray, Parameters.Specifications.HighValueArray, macroValues);
                  staVglmResults.set_MediumFactorValues(desirabilityMacroString);
                  continue;
                }
                case 3:
                {
                  string macroString = staVglmResults.get_DesirabilityMediumFactorValues();
                  spaceSeparator = new char[1]{ ' ' };
                  string[] macroValues = macroString.Split(spaceSeparator);
                  int profilerCount = Parameters.Specifications.DependentVariableProfiler.Length;
                  string desirabilityMacroString = this.MakeDesirablilityMacroString((int) index, profilerCount, Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray, Parameters.Specifications.HighDesirabilityArray, macroValues);
                  staVglmResults.set_DesirabilityMediumFactorValues(desirabilityMacroString);
                  continue;
                }
                case 4:
                {
                  string macroString = staVglmResults.get_HighFactorValues();
                  spaceSeparator = new char[1]{ ' ' };
                  string[] macroValues = macroString.Split(spaceSeparator);
                  int profilerCount = Parameters.Specifications.DependentVariableProfiler.Length;
                  string desirabilityMacroString = this.MakeDesirablilityMacroString((int) index, profilerCount, Parameters.Specifications.LowValueArray, Parameters.Specifications.MedValueArray, Parameters.Specifications.HighValueArray, macroValues);
                  staVglmResults.set_HighFactorValues(desirabilityMacroString);
                  continue;
                }
                case 5:
                {
                  string macroString = staVglmResults.get_DesirabilityHighFactorValues();
                  spaceSeparator = new char[1]{ ' ' };
                  string[] macroValues = macroString.Split(spaceSeparator);
                  int profilerCount = Parameters.Specifications.DependentVariableProfiler.Length;
                  string desirabilityMacroString = this.MakeDesirablilityMacroString((int) index, profilerCount, Parameters.Specifications.LowDesirabilityArray, Parameters.Specifications.MedDesirabilityArray, Parameters.Specifications.HighDesirabilityArray, macroValues);
                  staVglmResults.set_DesirabilityHighFactorValues(desirabilityMacroString);
                  continue;
                }
                case 6:
                {
                  string macroString = staVglmResults.get_CurvatureParametersS();
                  spaceSeparator = new char[1]{ ' ' };
                  string[] macroValues = macroString.Split(spaceSeparator);
                  int profilerCount = Parameters.Specifications.DependentVariableProfiler.Length;
                  // The curvature strings pass null for the middle array, since only low and high
                  // curvature arrays are supplied.
                  string desirabilityMacroString = this.MakeDesirablilityMacroString((int) index, profilerCount, Parameters.Specifications.CuratureLowArray, (double[]) null, Parameters.Specifications.CuratureHighArray, macroValues);
                  staVglmResults.set_CurvatureParametersS(desirabilityMacroString);
                  continue;
                }
                case 7:
                {
                  string macroString = staVglmResults.get_CurvatureParametersT();
                  spaceSeparator = new char[1]{ ' ' };
                  string[] macroValues = macroString.Split(spaceSeparator);
                  int profilerCount = Parameters.Specifications.DependentVariableProfiler.Length;
                  string desirabilityMacroString = this.MakeDesirablilityMacroString((int) index, profilerCount, Parameters.Specifications.CuratureLowArray, (double[]) null, Parameters.Specifications.CuratureHighArray, macroValues);
                  staVglmResults.set_CurvatureParametersT(desirabilityMacroString);
                  continue;
                }
                default:
                  continue;
              }
            }
          }
          else
            staVglmResults.ShowDesirabilityFunction = (short) 0;
          // The profiler outputs are added only after the grid and the desirability strings above
          // have been written.
          if (Parameters.Results.View)
            pResultsDocs.Add(staVglmResults.ViewProfilerResults);
          if (Parameters.Results.Graph1)
            pResultsDocs.Add(staVglmResults.SurfacePlotsOfDesirability);
          if (Parameters.Results.Graph2)
            pResultsDocs.Add(staVglmResults.ContourPlotsOfDesirability);
        }
        // Custom tests need at least one predictor. An index of -1 is replaced by 0 and written
        // back into Parameters, so the next run sees 0. For example, predictors "X1 X2" with both
        // indexes -1 use "X1" as the effect and also as the error term.
        if (Parameters.Specifications.ThirdVariablesCount > 0)
        {
          if (Parameters.Results.EffectsIndex == -1)
            Parameters.Results.EffectsIndex = 0;
          if (Parameters.Results.ErrorIndex == -1)
            Parameters.Results.ErrorIndex = 0;
          string[] stringArrayForParameter = this.VariablesStringToArray(Parameters.Specifications.ThirdVariableString);
          staVglmResults.set_EffectsForCustomTests(stringArrayForParameter[Parameters.Results.EffectsIndex]);
          staVglmResults.set_CustomErrorTerm(stringArrayForParameter[Parameters.Results.ErrorIndex]);
          if (Parameters.Results.ComputeTest)
            pResultsDocs.Add(staVglmResults.ComputeCustomTests);
        }
        // Residual dependents are set here, before the residual plot options and the predicted
        // value documents that follow.
        if (Parameters.Specifications.DependentResidualsVariable != null)
        {
          staVglmResults.set_DependentVariablesForResiduals(VariableNamesToMacroString(Parameters.Specifications.DependentResidualsVariable, DataMiner, pThisNode));
          if (Parameters.Results.ExtendedStats)
            staVglmResults.ComputeExtendedResidualStatistics = (short) 1;
        }
        // This is an else-if chain, so only the first checked residual type in this order is set:
        // raw, standardized, deleted, studentized, then studentized deleted.
        if (Parameters.Results.ResidsRaw)
          staVglmResults.PlotRawResiduals = (short) 1;
        else if (Parameters.Results.ResidsStandardized)
          staVglmResults.PlotStandardizedResiduals = (short) 1;
        else if (Parameters.Results.ResidsDeleted)
          staVglmResults.PlotDeletedResiduals = (short) 1;
        else if (Parameters.Results.ResidsStudentized)
          staVglmResults.PlotStudentizedResiduals = (short) 1;
        else if (Parameters.Results.ResidsStudentizedDeleted)
          staVglmResults.PlotStudentizedDeletedResiduals = (short) 1;
        // Indexes 0 to 13 each select one sort key; any other value leaves SortCasesBy as the
        // analysis had it.
        if (Parameters.Results.SortObsByIndex == 0)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_OBS_NUM;
        if (Parameters.Results.SortObsByIndex == 1)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_PREDICTED;
        if (Parameters.Results.SortObsByIndex == 2)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_RESIDUAL;
        if (Parameters.Results.SortObsByIndex == 3)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_WEIGHT;
        if (Parameters.Results.SortObsByIndex == 4)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_Y;
        if (Parameters.Results.SortObsByIndex == 5)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_YHAT;
        if (Parameters.Results.SortObsByIndex == 6)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_MEAN_CONF_L;
        if (Parameters.Results.SortObsByIndex == 7)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_MEAN_CONF_U;
        if (Parameters.Results.SortObsByIndex == 8)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_PRED_CONF_L;
        if (Parameters.Results.SortObsByIndex == 9)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_PRED_CONF_U;
        if (Parameters.Results.SortObsByIndex == 10)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_STD_ERR_1;
        if (Parameters.Results.SortObsByIndex == 11)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_STD_ERR_2;
        if (Parameters.Results.SortObsByIndex == 12)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_LEVERAGE;
        if (Parameters.Results.SortObsByIndex == 13)
          staVglmResults.SortCasesBy = STAVGLM.GlmSortCasesBy.cSC_COOKS_D;
        if (Parameters.Results.PlotAbsoluteValues)
          staVglmResults.PlotAbsoluteValues = (short) 1;
        // A spreadsheet for each dependent variable is only requested when there is more than one
        // dependent.
        if (Parameters.Results.SeperateSpreadSheet && firstVariablesCount > 1)
          staVglmResults.SpreadsheetForEachDependentVariable = (short) 1;
        if (Parameters.Results.PredValues)
          pResultsDocs.Add(staVglmResults.HistogramOfPredictedValues);
        if (Parameters.Results.Residual)
          pResultsDocs.Add(staVglmResults.HistogramOfResiduals);
        if (Parameters.Results.PlotOfResids)
          pResultsDocs.Add(staVglmResults.NormalProbabilityPlotOfResiduals);
        if (Parameters.Results.HalfN)
          pResultsDocs.Add(staVglmResults.HalfNormalProbabilityPlotOfResiduals);
        if (Parameters.Results.DetrNormPlot)
          pResultsDocs.Add(staVglmResults.DetrendedNormalProbabilityPlotOfResiduals);
        if (Parameters.Results.PredResidual)
          pResultsDocs.Add(staVglmResults.ScatterplotOfPredictedVsResiduals);
        if (Parameters.Results.ObsPredicted)
          pResultsDocs.Add(staVglmResults.ScatterplotOfObservedVsPredicted);
        if (Parameters.Results.ObsResids)
          pResultsDocs.Add(staVglmResults.ScatterplotOfObservedVsResiduals);
        if (Parameters.Results.ResidualDelRes)
          pResultsDocs.Add(staVglmResults.ScatterplotOfResidualsVsDeletedResiduals);
        if (Parameters.Results.CaseRes)
          pResultsDocs.Add(staVglmResults.ScatterplotOfCaseNumbersVsResiduals);
        // The predicted and residual values document is read once and used for both purposes: as
        // the downstream output when that output type is chosen, and as a result document when its
        // option is checked.
        if (Parameters.Results.SpreadsheetPreResidual || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
        {
          object obj = staVglmResults.DisplayPredictedAndResidualValues;
          if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
            ppOutputData = ModelBase.GenerateDownstreamDoc(obj);
          if (Parameters.Results.SpreadsheetPreResidual)
            pResultsDocs.Add(obj);
          // Only the local reference is cleared; ppOutputData and pResultsDocs keep the references
          // they were given.
          obj = (object) null;
        }
        if (Parameters.Specifications.DependentResidualsVariable != null)
          staVglmResults.set_DependentVariablesForResiduals(VariableNamesToMacroString(Parameters.Specifications.DependentResidualsVariable, DataMiner, pThisNode));
        // The sample choices only apply when a test sample is on, matching the cross-validation
        // spec written before the second Run.
        if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
        {
          if (Parameters.Results.AnalysisSample)
            staVglmResults.AnalysisSample = (short) 1;
          if (Parameters.Results.CrossValidationSample)
            staVglmResults.CrossValidationSample = (short) 1;
          if (Parameters.Results.AnalysisAndCrossValidationSamples)
            staVglmResults.AnalysisAndCrossValidationSamples = (short) 1;
          if (Parameters.Results.PredictionSample)
            staVglmResults.PredictionSample = (short) 1;
        }
        // Indexes below 18 pick a computed statistic: the switch runs on index+1, so 0 gives raw
        // residuals and 17 gives case weights, and a negative index falls to the default of raw
        // residuals. From 18 upward, a data variable is used at index-17, so 18 reads
        // DataSource[1].
        if (Parameters.Results.GraphXAxisIndex < 18)
        {
          switch (Parameters.Results.GraphXAxisIndex + 1)
          {
            case 1:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_RAW_RESID;
              break;
            case 2:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_STUD_RESID;
              break;
            case 3:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_DELETED_RESID;
              break;
            case 4:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_STUD_DELETED_RESID;
              break;
            case 5:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_OBS_VALUES;
              break;
            case 6:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_PRED_VALUES;
              break;
            case 7:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_MEAN_CONF_L;
              break;
            case 8:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_MEAN_CONF_U;
              break;
            case 9:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_PRED_CONF_L;
              break;
            case 10:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_PRED_CONF_U;
              break;
            case 11:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_STD_ERR_1;
              break;
            case 12:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_STD_ERR_2;
              break;
            case 13:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_LEVERAGE;
              break;
            case 14:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_COOK_DIST;
              break;
            case 15:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_WEIGHT;
              break;
            case 16:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_OBS_NUM;
              break;
            case 17:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_LABEL;
              break;
            case 18:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_CASE_WT;
              break;
            default:
              staVglmResults.ValuesForX = STAVGLM.GlmXyzPlotStatistics.iXYX_RAW_RESID;
              break;
          }
        }
        else
          staVglmResults.ValuesForX = "\"" + inputDescriptor.DataSource[Parameters.Results.GraphXAxisIndex - 17];
        // A Y index of -1 is set to 0 and written back to Parameters, then sent as a one-based
        // string, so index 0 becomes "1".
        if (Parameters.Results.GraphYAxisIndex == -1)
          Parameters.Results.GraphYAxisIndex = 0;
        staVglmResults.set_ValuesForY((1 + Parameters.Results.GraphYAxisIndex).ToString());
        // As for X, this switch runs on index+1, so index 0 gives raw residuals. From 18 upward, a
        // data variable is used at index-17.
        if (Parameters.Results.GraphZAxisIndex < 18)
        {
          switch (Parameters.Results.GraphZAxisIndex + 1)
          {
            case 1:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_RAW_RESID;
              break;
            case 2:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_STUD_RESID;
              break;
            case 3:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_DELETED_RESID;
              break;
            case 4:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_STUD_DELETED_RESID;
              break;
            case 5:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_OBS_VALUES;
              break;
            case 6:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_PRED_VALUES;
              break;
            case 7:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_MEAN_CONF_L;
              break;
            case 8:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_MEAN_CONF_U;
              break;
            case 9:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_PRED_CONF_L;
              break;
            case 10:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_PRED_CONF_U;
              break;
            case 11:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_STD_ERR_1;
              break;
            case 12:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_STD_ERR_2;
              break;
            case 13:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_LEVERAGE;
              break;
            case 14:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_COOK_DIST;
              break;
            case 15:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_WEIGHT;
              break;
            case 16:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_OBS_NUM;
              break;
            case 17:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_LABEL;
              break;
            case 18:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_CASE_WT;
              break;
            default:
              staVglmResults.ValuesForZ = STAVGLM.GlmXyzPlotStatistics.iXYX_RAW_RESID;
              break;
          }
        }
        else
          staVglmResults.ValuesForZ = "\"" + inputDescriptor.DataSource[Parameters.Results.GraphZAxisIndex - 17];
        // These plots use the X, Y and Z values chosen above, so those assignments must come
        // first.
        if (Parameters.Results.HistogramOfX)
          pResultsDocs.Add(staVglmResults.HistogramOfX);
        if (Parameters.Results.ProbPLotOfX)
          pResultsDocs.Add(staVglmResults.NormalProbabilityPlotOfX);
        if (Parameters.Results.HalfNormal)
          pResultsDocs.Add(staVglmResults.HalfNormalProbabilityPlotOfX);
        if (Parameters.Results.Detrended)
          pResultsDocs.Add(staVglmResults.DetrendedNormalProbabilityPlotOfX);
        if (Parameters.Results.ScatteredPlotofSelectedXvsY)
          pResultsDocs.Add(staVglmResults.ScatterplotOfXVsY);
        if (Parameters.Results.SurfacePlotofSelectedXvsY)
          pResultsDocs.Add(staVglmResults.SurfaceplotOfXYZ);
        if (Parameters.Results.DesignTermsMatrix)
          pResultsDocs.Add(staVglmResults.DesignTerms);
        if (Parameters.Results.PartialCorrs)
          pResultsDocs.Add(staVglmResults.PartialCorrelations);
        if (Parameters.Results.EstFunctions)
          pResultsDocs.Add(staVglmResults.EstimableFunctions);
        if (Parameters.Results.GeneralForm)
          pResultsDocs.Add(staVglmResults.GeneralFormEstimableFunctions);
        if (Parameters.Results.RawSSCP)
          pResultsDocs.Add(staVglmResults.RawSSCP);
        if (Parameters.Results.RawSSCPInv)
          pResultsDocs.Add(staVglmResults.RawSSCPInverse);
        if (Parameters.Results.DevSSCP)
          pResultsDocs.Add(staVglmResults.DeviationSSCP);
        if (Parameters.Results.DevSSCPInv)
          pResultsDocs.Add(staVglmResults.DeviationSSCPInverse);
        if (Parameters.Results.Covariance)
          pResultsDocs.Add(staVglmResults.Covariances);
        if (Parameters.Results.CovarianceInv)
          pResultsDocs.Add(staVglmResults.CovariancesInverse);
        if (Parameters.Results.Correlations)
          pResultsDocs.Add(staVglmResults.Correlations);
        if (Parameters.Results.CorrelationsInv)
          pResultsDocs.Add(staVglmResults.CorrelationsInverse);
        if (Parameters.Results.ErrorSS)
          pResultsDocs.Add(staVglmResults.ErrorSSCP);
        if (Parameters.Results.Cov)
          pResultsDocs.Add(staVglmResults.ErrorCovariances);
        if (Parameters.Results.DVPartialCorr)
          pResultsDocs.Add(staVglmResults.DVPartialCorrelations);
        if (Parameters.Results.DVSemipartl)
          pResultsDocs.Add(staVglmResults.DVSemiPartialCorrelations);
        if (Parameters.Results.EffectSSCPs)
          pResultsDocs.Add(staVglmResults.BetweenEffectSSCPs);
        if (Parameters.Results.EffectCovs)
          pResultsDocs.Add(staVglmResults.BetweenEffectCovariances);
        if (Parameters.Results.EffectCorrs)
          pResultsDocs.Add(staVglmResults.BetweenEffectCorrelations);
        // Code generators and the PMML node are only produced when there is exactly one dependent
        // variable.
        if (firstVariablesCount == 1)
        {
          if (Parameters.Results.PMML)
            pResultsDocs.Add(staVglmResults.CodeGeneratorPMML);
          if (Parameters.Results.PMML4_2)
            pResultsDocs.Add(staVglmResults.CodeGeneratorPMML4_2);
          if (Parameters.Results.CPP)
            pResultsDocs.Add(staVglmResults.CodeGeneratorCLang);
          if (Parameters.Results.CSharp)
            pResultsDocs.Add(staVglmResults.CodeGeneratorCSharp);
          if (Parameters.Results.Java)
            pResultsDocs.Add(staVglmResults.CodeGeneratorJava);
          if (Parameters.Results.SAS)
            pResultsDocs.Add(staVglmResults.CodeGeneratorSAS);
          if (Parameters.Results.SQLCSharp)
            pResultsDocs.Add(staVglmResults.CodeGeneratorSQL);
          if (Parameters.Results.SVB)
            pResultsDocs.Add(staVglmResults.CodeGeneratorSVB);
          if (Parameters.Results.UDF)
            pResultsDocs.Add(staVglmResults.CodeGeneratorUDF);
          if (Parameters.Results.TeraData)
            pResultsDocs.Add(staVglmResults.CodeGeneratorTeradata);
          // The PMML document is read again, apart from the optional output above, and any
          // exception leaves it null, which only skips creating the PMML node.
          StaDocuments staDocuments = (StaDocuments) null;
          try
          {
            staDocuments = (StaDocuments) staVglmResults.CodeGeneratorPMML;
          }
          catch (Exception)
          {
            staDocuments = (StaDocuments) null;
          }
          if (staDocuments != null)
          {
            // The first item of the collection is read with index 1. Its whole text is selected
            // and passed to CreatePMMLNode.
            Report report = (Report) staDocuments[(object) 1];
            report.SelectAll();
            object strDoc = report.SelectionText;
            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref strDoc);
            // The PMML 4.2 version is loaded only for a model without sigma restriction and only
            // when the node reports that the latest PMML should be generated.
            if (!Parameters.Specifications.SigmaRestricted && DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
              DataMinerModelBase.LoadPMML4_2(pThisNode, (StaDocuments) staVglmResults.CodeGeneratorPMML4_2, (string) null);
          }
        }
        // KeepAlive holds analysis reachable up to this point. The forced collection and wait that
        // follow then finalize COM wrappers that are no longer referenced, before the method
        // returns.
        GC.KeepAlive((object) analysis);
        GC.Collect();
        GC.WaitForPendingFinalizers();
      }
    }
  }
}
