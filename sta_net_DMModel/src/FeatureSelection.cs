/*
 * Implements a STATISTICA Data Miner node that screens predictors against one or more dependent
 * variables and passes the chosen variables downstream. The node owns a feature-selection view
 * model, reached through Parameters. Edit opens a WPF dialog over a copy of that view model, and
 * the command methods write the user's variable lists into it through STATISTICA's variable
 * selection dialog. ExecuteModelBase reads the stored settings and the single upstream input
 * descriptor, then configures and runs the analysis. It adds the requested result documents and
 * builds the output descriptor according to OutputDocumentType.
 */
using Window = System.Windows.Window;
using STATISTICA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.Model
{
  using Statistica = global::STATISTICA;
  using Interop = System.Runtime.InteropServices;
  using INodeHelper = STATISTICADataMiner.IDMNodeHelper;
  using DataMinerDefaultNode = STATISTICADataMiner.DataMinerNode;
  using STATISTICA;
  using STAFeatureSelection;

  /// <summary>
  /// Exposes the node to COM under a fixed GUID. With ClassInterfaceType.None, COM clients see only
  /// the interfaces the class implements, not an automatically generated class interface.
  /// </summary>
  [Interop.ComVisible(true)]
  [Interop.Guid("c9e2a2f6-3d45-11d4-9ff4-00c04fa0d540")]
  [Interop.ClassInterface(Interop.ClassInterfaceType.None)]
  public class FeatureSelection : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, IFeatureSelectionModel
  {
    /// <summary>
    /// Analysis type passed to Application.Analysis in ExecuteModelBase.
    /// </summary>
    private const AnalysisIdentifier FeatureSelectionAnalysisIdentifier = AnalysisIdentifier.scFeatureSelection;

    /// <summary>
    /// Typed view over the base class's _Parameters field. The getter casts it, so it throws
    /// InvalidCastException if _Parameters holds a different view model type.
    /// </summary>
    private AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelection Parameters
    {
      get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelection)_Parameters; }
      set { _Parameters = value; }
    }

    /// <summary>
    /// Returns the same GUID as the Guid attribute, written in braces.
    /// </summary>
    public string CLSID
    {
      get { return "{c9e2a2f6-3d45-11d4-9ff4-00c04fa0d540}"; }
    }

    /// <summary>
    /// Builds a new default view model on every call, so callers never share an instance.
    /// </summary>
    public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
    {
      get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelection(); }
    }

    /// <summary>
    /// Select 
    /// variables  
    /// </summary>
    public virtual void SelectVariablesCommandMethod(object sender, EventArgs e)
    {
      // The parameters come from the view model carried in the event args, not from the node's
      // Parameters property, so the selection lands in whichever view model raised the command.
      FeatureSelectionSpec parameters = ((AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelection)((ViewModelEventArgs)e).Parameters).Specifications;

      bool newDataSource = false;
      InputSpreadsheet inputSpreadsheet = null;

      // With no input data source connected there is nothing to choose from, so the method returns
      // without a message.
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
      {
        return;
      }

      // Any exception while reading the input structure is turned into null, so it is reported by
      // the single error message below.
      try { inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out newDataSource); }
      catch (Exception) { inputSpreadsheet = null; }

      if (inputSpreadsheet == null)
      {
        ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        return;
      }

      // Used as the upper bound on how many variables each of the four lists may hold.
      int numberOfVariables = inputSpreadsheet.NumberOfVariables;

      // The current lists are copied into object locals because VarSelDialog4 takes them by ref.
      // They preselect the dialog, and whatever it writes back is passed in again if the loop
      // repeats.
      object firstVariableString = parameters.FirstVariableString;
      object secondVariableString = parameters.SecondVariableString;
      object thirdVariableString = parameters.ThirdVariableString;
      object fourthVariableString = parameters.FourthVariableString;

      // Finds the WPF window that hosts the sender and takes its Win32 handle, so the STATISTICA
      // dialog opens as a modal child of the node's editor.
      System.IntPtr hWndModal = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

      // Reopens the variable dialog until the selection passes the check below or the dialog
      // returns false.
      while (true)
      {
        // Each list gets a caption resource, a type code, a minimum of 0 and a maximum of
        // numberOfVariables. When the call returns false, the method returns and leaves the stored
        // lists unchanged.
        if (!DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int)hWndModal, FLAGFOR_VARIABLE_DIALOG, false, null,
          Resource.ID_PREDICTORSCREENING_VARIABLESELECTION_TITLE,
          Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSDEPENDENT, 2, 0, numberOfVariables, ref firstVariableString,
          Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT, 1, 0, numberOfVariables, ref secondVariableString,
          Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, numberOfVariables, ref thirdVariableString,
          Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, numberOfVariables, ref fourthVariableString))
        {
          return;
        }

        int firstVariableCount = NumberOfVariablesSpecifiedBy(secondVariableString);
        int secondVariableCount = NumberOfVariablesSpecifiedBy(firstVariableString);
        int thirdVariableCount = NumberOfVariablesSpecifiedBy(thirdVariableString);
        int fourthVariableCount = NumberOfVariablesSpecifiedBy(fourthVariableString);

        // Accepts the selection only if the two dependent lists together hold at least one
        // variable and the two predictor lists together hold at least two. Example: one dependent
        // and one continuous predictor gives a predictor total of 1, so the error is shown and the
        // dialog reopens. Adding one categorical predictor raises the total to 2 and ends the
        // loop.
        if (firstVariableCount + secondVariableCount > 0 && (thirdVariableCount > 0 || fourthVariableCount > 0) && (thirdVariableCount + fourthVariableCount ) >= 2)
        {
          break;
        }
        else
        {
          ModelBase.ShowErrorMessage(ErrorMessages.ERROR_ONEDEPANDTWOPREDICTOR);
        }
      }
      // Display settings are reset before the new lists are stored. The "as string" cast stores
      // null for any list the dialog did not return as a string.
      parameters.ResetDisplayOnVariableSelection();
      parameters.FirstVariableString = firstVariableString as string;
      parameters.SecondVariableString = secondVariableString as string;
      parameters.ThirdVariableString = thirdVariableString as string;
      parameters.FourthVariableString = fourthVariableString as string;      
    }

    /// <summary>
    /// Da modo all'utente di selezionare le variabili tramite la finestra
    /// di dialogo di STATISTICA.
    /// </summary>
    public virtual void SelectCountVariableCommandMethod(object sender, EventArgs e)
    {
      // Passes the specification of the sender's view model to the inherited SelectCountVariable.
      SelectCountVariable(sender, ((AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelection)((ViewModelEventArgs)e).Parameters).Specifications);
    } 

    /// <summary>
    /// The dialog edits a copy, so closing it without a true result leaves Parameters exactly as it
    /// was and reports no change. On a true result, the dialog's DataContext replaces Parameters as
    /// a whole and both flags tell the host that the node and its output changed.
    /// </summary>
    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      bChangesMade = false;
      bOutputDatasetChanged = false;
      AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelection feashbpm = (AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelection)Parameters.CreateCopy();
      // Connects the copy's commands to this node before the dialog opens.
      feashbpm.WireCommands(this);
      
      AlreRen.DataMinerNodes.View.FeatureSelection feahbpMV = new AlreRen.DataMinerNodes.View.FeatureSelection();
      feahbpMV.DataContext = feashbpm;
      bool? returnValue = feahbpMV.ShowDialog(HWNDParent, this);
      if (returnValue.HasValue && returnValue.Value == true)
      {
        Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection.FeatureSelection)feahbpMV.DataContext;
        bChangesMade = true;
        bOutputDatasetChanged = true; 
      }
      else
      {
        bOutputDatasetChanged = false;       
      }      
    }

    /// <summary>
    /// Overrides the base class flag with false for this node.
    /// </summary>
    protected override bool ApplyVariableNameConcatenationToDownstreamDocument
    {
      get { return false; }
    }

    /// <summary>
    /// Creates the analysis on the single input descriptor and passes it the variable lists, case
    /// weights, selection conditions and options. It then runs the analysis and collects the result
    /// documents. ppOutputData stays null on every early return.
    /// </summary>
    public override void ExecuteModelBase(INodeHelper DataMiner, DataMinerDefaultNode pThisNode, object inputDescriptorArray, Statistica.StaDocCollection pResultsDocs, out Statistica.InputDescriptor ppOutputData)
    {
      ppOutputData = null;
     
      // Returns with no output unless a managed array was passed in. Any array type has
      // System.Array as its BaseType.
      if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
      {
        return;
      }

      InputDescriptor inputDescriptor = null;

      // An input descriptor is used only when the array holds exactly one. With zero or several,
      // inputDescriptor stays null and the analysis is created without one.
      if (((Array)inputDescriptorArray).Length == 1)
      {
        // Reads from the array's lower bound rather than from 0, because an array coming through
        // COM may not start at index 0.
        inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
      }
     
      // Before Run the analysis exposes its startup dialog, which is where the specifications are
      // set.
      Analysis predictorScreeningAnalysis = pThisNode.Application.Analysis(FeatureSelectionAnalysisIdentifier, inputDescriptor);

      FSLStartup predictorScreeningAnalysisDialog = (FSLStartup)predictorScreeningAnalysis.Dialog;

      string variables = null;
      // Upstream roles replace the node's own lists only when an input descriptor exists and the
      // option is on.
      bool usePreviousVariableSelection = inputDescriptor != null && Parameters.Specifications.UsePreviousVariableSelection;
      
      // Joins the four lists in the order continuous dependents, categorical dependents,
      // continuous predictors, categorical predictors, separated by " | ". A null list formats as
      // empty. Example: "1 |  | 3-5 | 7" when there are no categorical dependents.
      variables = String.Format("{0} | {1} | {2} | {3}",
          usePreviousVariableSelection ? inputDescriptor.ContinuousDependentVariablesString : Parameters.Specifications.FirstVariableString,
          usePreviousVariableSelection ? inputDescriptor.CategoricalDependentVariablesString : Parameters.Specifications.SecondVariableString,
          usePreviousVariableSelection ? inputDescriptor.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString,
          usePreviousVariableSelection ? inputDescriptor.CategoricalPredictorsString : Parameters.Specifications.FourthVariableString);

      // The same previous-selection flag decides whether the weight variable and the selection
      // conditions come from upstream or from this node.
      CaseWeight(predictorScreeningAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
      SelectionConditions(predictorScreeningAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

      // The analysis runs only when some dependent variable exists, either in the input
      // descriptor's roles or in the node's own lists. Otherwise an error is shown and there is no
      // output.
      if (inputDescriptor.CategoricalDependentVariablesString.Length > 0 || inputDescriptor.ContinuousDependentVariablesString.Length > 0 || Parameters.Specifications.FirstVariableString != null || Parameters.Specifications.SecondVariableString != null)
      {
        predictorScreeningAnalysisDialog.set_Variables(variables);
        // Uses the upstream counts variable, as a string, when previous selection is in use and
        // that value is nonzero. Otherwise it uses the node's own count list.
        predictorScreeningAnalysisDialog.set_CountVariable(usePreviousVariableSelection && inputDescriptor.get_CountsVariable() != 0 ? inputDescriptor.get_CountsVariable().ToString() : Parameters.Specifications.FifthVariableString);
        
        predictorScreeningAnalysisDialog.NumberOfCutsForContinuousPredictor = Parameters.Specifications.NumberofCutsContinuousPredictor;
        
        // The COM properties take integers, so each boolean option is mapped to 1 or 0.
        if (Parameters.Specifications.CaseWiseDeletionMissingData)
        {
          predictorScreeningAnalysisDialog.CasewiseDeletionOfMD = 1;
        }
        else
        {
          predictorScreeningAnalysisDialog.CasewiseDeletionOfMD = 0;
        }

        // The number of cuts for a continuous dependent is set only when the dependent is treated
        // as categorical.
        if (Parameters.Specifications.TreatContinuousasCategorical)
        {
          predictorScreeningAnalysisDialog.TreatContinuousDependentAsCategorical = 1;
          predictorScreeningAnalysisDialog.NumberOfCutsForContinuousDependentVariable = Parameters.Specifications.NumberofCutsContinuousDependent;
        }
        else
        {
          predictorScreeningAnalysisDialog.TreatContinuousDependentAsCategorical = 0;
        }

        // Exactly one statistic for categorical dependents is switched on: chi-square or Cramér's
        // V.
        if (Parameters.Specifications.CategoricalDependentChiSquare)
        {
          predictorScreeningAnalysisDialog.UseChiSquareForCategoricalDependentVariable = 1;
          predictorScreeningAnalysisDialog.UseCramerVForCategoricalDependentVariable = 0;
        }
        else
        {
          predictorScreeningAnalysisDialog.UseChiSquareForCategoricalDependentVariable = 0;
          predictorScreeningAnalysisDialog.UseCramerVForCategoricalDependentVariable = 1;
        }

        predictorScreeningAnalysis.Run();

        // After Run, Dialog is expected to be the results object. If it is anything else, the run
        // is reported as interrupted and there is no output.
        if (predictorScreeningAnalysis.Dialog is FSLResults)
        {
          FSLResults predictorScreeningAnalysisResults = (FSLResults)predictorScreeningAnalysis.Dialog;

          // The count is applied only within 1 to 2000. A value outside that range leaves the
          // results object's own setting unchanged.
          if (Parameters.Results.DisplayBestPredictors && Parameters.Results.DisplayBestPredictorsValue >= 1 && Parameters.Results.DisplayBestPredictorsValue <= 2000)
          {
            predictorScreeningAnalysisResults.DisplayFixedNumberOfBestPredictors = 1;
            predictorScreeningAnalysisResults.FixedNumberOfBestPredictors = Parameters.Results.DisplayBestPredictorsValue;
          }

          // The p threshold is applied only when it lies strictly between 0.00001 and 1.
          if (Parameters.Results.DisplayBestPredictorWithP && Parameters.Results.DisplayBestPredictorWithPValue > 0.00001 && Parameters.Results.DisplayBestPredictorWithPValue < 1)
          {
            predictorScreeningAnalysisResults.DisplayBestPredictorsWithFixedPValue = 1;
            predictorScreeningAnalysisResults.FixedPValueOfBestPredictors = Parameters.Results.DisplayBestPredictorWithPValue;
          }
          if (Parameters.Results.DisplayBestPredictorsSortedBy && Parameters.Results.DisplayBestPredictorsSortedByValue >= 1 && Parameters.Results.DisplayBestPredictorsSortedByValue <= 2000)
          {
            predictorScreeningAnalysisResults.DisplayFixedNumberOfBestPredictorsByPValue = 1;
            predictorScreeningAnalysisResults.FixedNumberOfBestPredictorsByPValue = Parameters.Results.DisplayBestPredictorsSortedByValue;
          }

          if (Parameters.Results.DisplayBestPredictors)
          {
            predictorScreeningAnalysisResults.DisplayFixedNumberOfBestPredictors = 1;
            predictorScreeningAnalysisResults.FixedNumberOfBestPredictors = Parameters.Results.DisplayBestPredictorsValue;
          }
          // Summary is fetched once when it is needed either as the downstream document or as a
          // result document. The same object can serve both purposes.
          if (Parameters.Results.Summary || Parameters.OutputDocumentType == FeatureSelectionOutputDocumentTypes.scSummaryBestKPredictors)
          {
            object summaryResults = predictorScreeningAnalysisResults.Summary;

            if (Parameters.OutputDocumentType == FeatureSelectionOutputDocumentTypes.scSummaryBestKPredictors)
            { 
              ppOutputData = GenerateDownstreamDoc(summaryResults);
            }

            if (Parameters.Results.Summary)
            {
              pResultsDocs.Add(summaryResults);
            }

            summaryResults = null;
          }

          if (Parameters.OutputDocumentType == FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputSubset || Parameters.OutputDocumentType == FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputDescriptor)
          {
            // If Summary is not a StaDocuments collection, none of the role assignments below run,
            // and the output is an empty new descriptor.
            StaDocuments summaryResults = predictorScreeningAnalysisResults.Summary as StaDocuments;
            global::STATISTICA.InputDescriptor outputDescriptorForSelectedVariables = new InputDescriptorClass();
            FeatureSelectionSpec FSSpec = Parameters.Specifications;

            if (summaryResults != null)
            {
              if (summaryResults != null)
              {
                // Counts summary documents across both dependent loops, starting at 1. The i-th
                // document is read for the i-th dependent, continuous dependents first. Example:
                // two continuous dependents and one categorical dependent read documents 1, 2 and
                // 3.
                int i = 0;
                // Used as a set of the predictor positions picked for any dependent, so a
                // predictor picked for several dependents appears once.
                Dictionary<int, bool> selectedVariablesHashTable = new Dictionary<int, bool>();
                // Column order for the subset spreadsheet: dependents first, then the picked
                // predictors, then the count variable.
                List<int> combinedSelectedVariables = new List<int>();

                List<int> tmpSelChoiceContinuous = new List<int>();
                List<int> tmpSelChoiceCategorical = new List<int>();

                List<int> tmpSelectorVariables = new List<int>();
                List<int> tmpSelectorContinuous = new List<int>();
                List<int> tmpSelectorCategorical = new List<int>();

                List<int> tmpSelectorCounts = new List<int>();

                if (FSSpec.FirstVariablesCount > 0)
                {
                  //get the 'summary' spreadsheet
                  int[] firstVariablesPositions = VariablesStringToIntegerArray(FSSpec.FirstVariableString);

                  foreach (int variable in firstVariablesPositions)
                  {
                    i++;

                    combinedSelectedVariables.Add(variable);

                    global::STATISTICA.InputSpreadsheet ss = summaryResults[i] as global::STATISTICA.InputSpreadsheet;

                    // Each row's case name in the summary spreadsheet is taken as a variable name
                    // and resolved to its position in the input data source.
                    int caseCount = ss.NumberOfCases;
                    string[] variableNames = new string[caseCount];

                    for (int cntr = 1; cntr <= caseCount; cntr++)
                    {
                      variableNames[cntr - 1] = ss.get_CaseName(cntr);
                    }

                    foreach (int positionRegardingTheOriginatDataset in VariableNamesToVariableIndexes(variableNames, inputDescriptor.DataSource, false))
                    {
                      selectedVariablesHashTable[positionRegardingTheOriginatDataset] = true;
                    }
                  }

                  // Dependent positions are kept in the input data source's numbering for the
                  // input-descriptor output.
                  tmpSelChoiceContinuous = new List<int>(firstVariablesPositions);
                }

                if (FSSpec.SecondVariablesCount > 0)
                {
                  int[] secondVariablesPositions = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);

                  foreach (int variable in secondVariablesPositions)
                  {
                    i++;

                    combinedSelectedVariables.Add(variable);

                    global::STATISTICA.InputSpreadsheet ss = summaryResults[i] as global::STATISTICA.InputSpreadsheet;
                    int caseCount = ss.NumberOfCases;
                    string[] variableNames = new string[caseCount];

                    for (int cntr = 1; cntr <= caseCount; cntr++)
                    {
                      variableNames[cntr - 1] = ss.get_CaseName(cntr);
                    }

                    foreach (int positionRegardingTheOriginatDataset in VariableNamesToVariableIndexes(variableNames, inputDescriptor.DataSource, false))
                    {
                      selectedVariablesHashTable[positionRegardingTheOriginatDataset] = true;
                    }
                  }

                  tmpSelChoiceCategorical = new List<int>(secondVariablesPositions);
                }

                // Each distinct picked position is appended after the dependents and also kept as
                // the list that the predictor roles are filtered against.
                foreach (var item in selectedVariablesHashTable)
                {
                  combinedSelectedVariables.Add(item.Key);
                  tmpSelectorVariables.Add(item.Key);
                }

                if (FSSpec.ThirdVariablesCount > 0)
                {
                  // Keeps only the continuous predictors that the screening also picked. Intersect
                  // also drops duplicates. Example: a list of 3, 4 and 5 against picks {4, 9}
                  // gives [4].
                  int[] mainContinuousSelectedPredictorPositions = VariablesStringToIntegerArray(FSSpec.ThirdVariableString).Intersect(tmpSelectorVariables.ToArray()).ToArray();
                  tmpSelectorContinuous = new List<int>(mainContinuousSelectedPredictorPositions);
                }

                if (Parameters.Specifications.FourthVariablesCount > 0)
                {
                  int[] mainCategoricalSelectedPredictorPositions = VariablesStringToIntegerArray(Parameters.Specifications.FourthVariableString).Intersect(tmpSelectorVariables.ToArray()).ToArray();
                  tmpSelectorCategorical = new List<int>(mainCategoricalSelectedPredictorPositions);
                }

                if (Parameters.Specifications.FifthVariablesCount > 0)
                {
                  // Only the first position of the count list is used.
                  int[] countVariablePosition = VariablesStringToIntegerArray(FSSpec.FifthVariableString);

                  combinedSelectedVariables.Add(countVariablePosition[0]);

                  tmpSelectorCounts.Add(countVariablePosition[0]);
                }

                if (Parameters.OutputDocumentType == FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputSubset)
                {
                  // The subset output is a virtual spreadsheet holding only the combined columns,
                  // so positions change. Each role is therefore remapped by name: the names in the
                  // role's list are intersected with the subset's variable names, then resolved to
                  // positions in the subset.
                  global::STATISTICA.InputSpreadsheet ss = ModelBase.CreateVirtualSpreadsheetEx(inputDescriptor.DataSource, combinedSelectedVariables.ToArray()) as InputSpreadsheet;

                  outputDescriptorForSelectedVariables.DataSource = ss;
                  List<string> ssVarNames = new List<string>();

                  for (int cntr = 1; cntr <= ss.NumberOfVariables; cntr++)
                  {
                    // The spreadsheet indexer is 1-based and returns the variable name at that
                    // position.
                    ssVarNames.Add(ss[cntr]);
                  }

                  if (FSSpec.FirstVariablesCount > 0)
                  {
                    string[] tmpFirstDVNames = VariablesStringToArray(FSSpec.FirstVariableString).Intersect(ssVarNames).ToArray();
                    if (tmpFirstDVNames != null && tmpFirstDVNames.Length > 0)
                    {
                      int[] tmpFirstDSPos = VariableNamesToVariableIndexes(tmpFirstDVNames, ss, false);
                      if (tmpFirstDSPos != null && tmpFirstDSPos.Length > 0)
                      {
                        outputDescriptorForSelectedVariables.set_ContinuousDependentVariables(tmpFirstDSPos);
                      }
                    }
                  }

                  if (FSSpec.SecondVariablesCount > 0)
                  {
                    string[] tmpSecondDVNames = VariablesStringToArray(FSSpec.SecondVariableString).Intersect(ssVarNames).ToArray();

                    if (tmpSecondDVNames != null && tmpSecondDVNames.Length > 0)
                    {
                      int[] tmpSecondDSPos = VariableNamesToVariableIndexes(tmpSecondDVNames, ss, false);
                      if (tmpSecondDSPos != null && tmpSecondDSPos.Length > 0)
                      {
                        outputDescriptorForSelectedVariables.set_CategoricalDependentVariables(tmpSecondDSPos);
                      }
                    }
                  }

                  if (FSSpec.ThirdVariablesCount > 0)
                  {
                    string[] tmpThirdPDVNames = VariablesStringToArray(FSSpec.ThirdVariableString).Intersect(ssVarNames).ToArray();
                    if (tmpThirdPDVNames != null && tmpThirdPDVNames.Length > 0)
                    {
                      int[] tmpThirdPDSPos = VariableNamesToVariableIndexes(tmpThirdPDVNames, ss, false);
                      if (tmpThirdPDSPos != null && tmpThirdPDSPos.Length > 0)
                      {
                        outputDescriptorForSelectedVariables.set_ContinuousPredictors(tmpThirdPDSPos);
                      }
                    }
                  }

                  if (FSSpec.FourthVariablesCount > 0)
                  {
                    string[] tmpFourthPDVNames = VariablesStringToArray(FSSpec.FourthVariableString).Intersect(ssVarNames).ToArray();
                    if (tmpFourthPDVNames != null && tmpFourthPDVNames.Length > 0)
                    {
                      int[] tmpFourthPDSPos = VariableNamesToVariableIndexes(tmpFourthPDVNames, ss, false);
                      if (tmpFourthPDSPos != null && tmpFourthPDSPos.Length > 0)
                      {
                        outputDescriptorForSelectedVariables.set_CategoricalPredictors(tmpFourthPDSPos);
                      }
                    }
                  }

                  if (FSSpec.FifthVariablesCount > 0)
                  {
                    string[] tmpFifthDVNames = VariablesStringToArray(FSSpec.FifthVariableString).Intersect(ssVarNames).ToArray();
                    if (tmpFifthDVNames != null && tmpFifthDVNames.Length > 0)
                    {
                      int[] tmpFifthDVPos = VariableNamesToVariableIndexes(tmpFifthDVNames, ss, false);
                      if (tmpFifthDVPos != null && tmpFifthDVPos.Length > 0)
                      {
                        outputDescriptorForSelectedVariables.set_CountsVariable(tmpFifthDVPos);
                      }
                    }
                  }
                }
                else if (Parameters.OutputDocumentType == FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputDescriptor)
                { 
                  // The descriptor output keeps the full input data source and assigns roles by
                  // original positions. Predictors the screening did not pick get no role.
                  outputDescriptorForSelectedVariables = GenerateDownstreamDoc(inputDescriptor.DataSource);

                  if (tmpSelChoiceContinuous.Count > 0)
                  {
                    outputDescriptorForSelectedVariables.set_ContinuousDependentVariables(tmpSelChoiceContinuous.ToArray());
                  }

                  if (tmpSelChoiceCategorical.Count > 0)
                  {
                    outputDescriptorForSelectedVariables.set_CategoricalDependentVariables(tmpSelChoiceCategorical.ToArray());
                  }

                  if (tmpSelectorContinuous.Count > 0)
                  {
                    outputDescriptorForSelectedVariables.set_ContinuousPredictors(tmpSelectorContinuous.ToArray());
                  }

                  if (tmpSelectorCategorical.Count > 0)
                  {
                    outputDescriptorForSelectedVariables.set_CategoricalPredictors(tmpSelectorCategorical.ToArray());
                  }

                  if (tmpSelectorCounts.Count > 0)
                  {
                    outputDescriptorForSelectedVariables.set_CountsVariable(tmpSelectorCounts[0]);
                  }
                }
              }
            }

            // Set even when no summary collection was available, in which case downstream receives
            // a descriptor with no roles assigned.
            ppOutputData = outputDescriptorForSelectedVariables;

            summaryResults = null;
          }
          // Importance histogram and best-predictor report are added only when requested,
          // independent of the output type.
          if (Parameters.Results.PredictorImportance)
          {
            pResultsDocs.Add(predictorScreeningAnalysisResults.HistogramOfImportanceForBestPredictors);
          }
          
          if (Parameters.Results.BestKPredictors)
          {
            pResultsDocs.Add(predictorScreeningAnalysisResults.ReportOfBestKPredictors);
          }

          //Force clean of variables that could remain locked
          GC.Collect();
          // Waiting for pending finalizers lets the finalizers of collected COM wrappers run
          // before the method returns.
          GC.WaitForPendingFinalizers();
        }
        else
        {
          ModelBase.ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
          ppOutputData = null;
          return;
        }
      }
      else
      {
        ModelBase.ShowErrorMessage(ErrorMessages.ERROR_NODEPVAR_SELECTED);
        ppOutputData = null;
        return;
      }
      // Keeps the analysis object reachable until this point, so the forced collection above
      // cannot reclaim it while its dialogs are still in use.
      GC.KeepAlive(predictorScreeningAnalysis);
    }

    /// <summary>
    /// Places the node among analysis nodes in Data Miner.
    /// </summary>
    public STATISTICADataMiner.DMNodePlacement Placement
    {
      get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
    }
  }
}
