/*
 * Implements a data-mining node that runs a MARSplines analysis on its single input and lets the
 * user set it up through host variable and code dialogs. Edit works on a copy of the node's
 * parameter view model and wires that copy's commands to this object, so the three event handlers
 * store the chosen variables and codes in it; the copy replaces Parameters only when the dialog is
 * accepted. ExecuteModelBase reads either those stored strings or, with
 * UsePreviousVariableSelection, the incoming input descriptor. It then builds a four-slot variable
 * list, configures and runs the analysis, and adds each requested result document. It can also
 * hand predicted values or predictor importance downstream and create a PMML node.
 * CheckAndDeleteNodeSpecifications checks the stored graph dependent variable against the current
 * input data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.MARSplines;
using STATISTICADataMiner;

namespace AlreRen.DataMinerNodes.Model
{
  /// <summary>
  /// STATISTICA MARSplines data mining node.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a1cf-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class MARSplines : DataMinerModelBase, IModelUnitTesting, IDMNode, IMARSplinesModel
  {
    /// <summary>
    /// Node parameters.
    /// </summary>
    private ViewModel.Nodes.MARSplines.MARSplines Parameters
    {
      // Casts the base class field to the node-specific parameter type, so a _Parameters value of
      // any other view model type makes this getter throw InvalidCastException.
      get { return (ViewModel.Nodes.MARSplines.MARSplines)_Parameters; }
      set { _Parameters = value; }
    }

    /// <summary>
    /// CLSID of the class.
    /// </summary>
    public string CLSID
    {
      // Returns the same GUID as the class's Guid attribute, in braces.
      get { return "{c9e2a1cf-3d45-11d4-9ff4-00c04fa0d540}"; }
    }

    /// <summary>
    /// Each read builds a new default parameter object, so callers never share an instance.
    /// </summary>
    public override ViewModelMainBase NewParameters
    {
      get { return new ViewModel.Nodes.MARSplines.MARSplines(); }
    }      

    /// <summary>
    /// Returns false when the node has no input source. Otherwise it checks the graph dependent
    /// variable against the first input spreadsheet. In delete mode an invalid variable is cleared
    /// and the result is true; in check-only mode an invalid variable makes it return false and
    /// leaves the setting as it was.
    /// </summary>
    public override bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
    {
      base.CheckAndDeleteNodeSpecifications(parameter, bDeleteSpecsBasedOnData);

      var bIsDataTable = false;
      global::STATISTICA.InputSpreadsheet spreadSheet = null;
      // Only input number 1 is read. With zero inputs there is nothing to check against, so the
      // method gives up before touching the specifications.
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
      {
        spreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bIsDataTable);
      }
      else
      {
        return false;
      }

      // The parameter must be a DataMiningViewModelMainBase whose QuickSpecifications is a
      // MARSplinesSpecifications, or this cast throws.
      var specParameters = (MARSplinesSpecifications)((DataMiningViewModelMainBase)parameter).QuickSpecifications;
      var bDeleteFlag = true;
      // Property-change events are switched off only in delete mode, so clearing the variable does
      // not fire handlers. The returned value is kept so it can be passed back at the end.
      if (bDeleteSpecsBasedOnData)
        bDeleteFlag = specParameters.EnableOnProperyChangeEvents(false);

      // check graph dependent variable
      if (!CheckVariables(ref spreadSheet, specParameters.GraphDependentVariable, !bDeleteSpecsBasedOnData))
      {
        // The check-only early return needs no event restore, because events were only switched
        // off in delete mode.
        if (bDeleteSpecsBasedOnData)
          specParameters.GraphDependentVariable = null;
        else return false;
      }

      // Passes back the value saved when events were switched off, ending the quiet period started
      // above.
      if (bDeleteSpecsBasedOnData)
        specParameters.EnableOnProperyChangeEvents(bDeleteFlag);
      return true;
    }

    /// <summary>
    /// Opens a single-list variable dialog limited to the dependent variables of the currently
    /// selected kind. It stores the picks as the graph dependent variables, both as names and as
    /// display text. It does nothing when the node has no input.
    /// </summary>
    public void event_SelectGraphDependentVariables(object sender, EventArgs e)
    {
      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
      {
        // The event args must be a ViewModelEventArgs carrying the node's parameter object.
        var analysisType = ((ViewModelEventArgs)e).Parameters as ViewModel.Nodes.MARSplines.MARSplines;
        var dataTable = false;
        var spreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out dataTable);
        if (spreadSheet == null)
          throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, Model.Support.ComExceptionCodes.E_FAIL);

        int[] varIndexes;
        int nNumberOfDependentVariables;
        try
        {
          // FirstVariableString holds categorical dependents and FourthVariableString holds
          // continuous dependents, matching the dialog lists in event_SelectVariables.
          var dependentVariable1 = VariablesStringToArray(analysisType.QuickSpecifications.FirstVariableString);
          var dependentVariable2 = VariablesStringToArray(analysisType.QuickSpecifications.FourthVariableString);
          // With neither dependent list filled there is nothing to choose from, so the handler
          // returns without a message.
          if (((dependentVariable1 == null || dependentVariable1.Length == 0) && (dependentVariable2 == null || dependentVariable2.Length == 0)))
            return;
          // The list matching IsCategoricalDependentVariableSelected sets both the allowed
          // variables and the maximum pick count. For example, three continuous dependents allow
          // up to three graph variables.
          nNumberOfDependentVariables = analysisType.QuickSpecifications.IsCategoricalDependentVariableSelected ? dependentVariable1.Length : dependentVariable2.Length;
          // Converts the dependent names into spreadsheet column indexes; these indexes are the
          // set the dialog offers.
          varIndexes = VariableNamesToVariableIndexes(analysisType.QuickSpecifications.IsCategoricalDependentVariableSelected ? dependentVariable1 : dependentVariable2, spreadSheet, false);
        }
        catch (Exception ex)
        {
          // Any failure while parsing or resolving the variables shows the resource text plus the
          // exception message, then aborts without opening the dialog.
          ShowErrorMessage(string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION, ex.Message));
          return;
        }

        // Preselects the previously chosen graph variables; when none exist, every allowed
        // dependent is preselected by name.
        var defaultValues = analysisType.Specifications.GraphDependentVariable;
        if (defaultValues == null || defaultValues.Length == 0)
          defaultValues = VariableIndexesToVariableNames(varIndexes, spreadSheet, 0);

        // Boxed as object because the dialog takes it by ref and may replace it with the user's
        // selection.
        var pVarArray = (object)defaultValues;

        // The owner window is the WPF window containing the sender, so the sender must be a
        // FrameworkElement inside a Window.
        var parent = FindParent<Window>((FrameworkElement)sender); 
        var handle = new WindowInteropHelper(parent).Handle;
        // Settings change only when the dialog returns true and hands back a non-null selection;
        // otherwise the earlier graph choice stays.
        if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, handle.ToInt32(), 1, varIndexes, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_TITLE,
            AlreRen.DataMinerNodes.Model.Support.Resource.ID_RANDOMSAMPLING_VARIABLES, 0, 1, nNumberOfDependentVariables, ref pVarArray) && pVarArray != null)
        {
          // Both the display text and the stored names are derived from the same returned indexes,
          // so they stay in step.
          varIndexes = SupportFunctions.ConvertToArray<int>(pVarArray);
          analysisType.Results.DependentVariableIndexGraphDisplay = VariableListToTableDisplay(varIndexes, spreadSheet);
          analysisType.Specifications.GraphDependentVariable = VariableIndexesToVariableNames(varIndexes, spreadSheet, 0);
        }
      }
    }

    /// <summary>
    /// Opens the response-codes dialog for the categorical dependents and turns the returned code
    /// string into the list of codes used for graphs. The dependents come from the input descriptor
    /// when previous selection is on and the input has categorical dependents, and from
    /// FirstVariableString otherwise.
    /// </summary>
    public override void event_DependentCodesSelection(object sender, ViewModelEventArgs e)
    {
      var mars = e.Parameters as ViewModel.Nodes.MARSplines.MARSplines;
      var analysisType = mars;
      var dataTable = false;
      // This structure call returns the input descriptor, which carries the upstream dependent
      // variable lists.
      var inputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out dataTable);

      // Starts from the current display text; the dialog receives it by ref, so it can prefill its
      // fields and return the edited code string.
      var pVarDisplay = mars.Specifications.FirstVariableCodeDisplay.DefaultText;

      var parent = FindParent<Window>((FrameworkElement)sender);
      var handle = new WindowInteropHelper(parent).Handle;

      // Falls through to the stored-selection branch whenever the input has no categorical
      // dependents, even with UsePreviousVariableSelection set.
      if (mars.Specifications.UsePreviousVariableSelection && inputDescriptor.NumberOfCategoricalDependentVariables > 0)
      {
        int[] pVarArray;
        try
        {
          // Copies exactly NumberOfCategoricalDependentVariables indexes from the descriptor's
          // array into a new array of that size.
          pVarArray = new int[inputDescriptor.NumberOfCategoricalDependentVariables];
          Array.Copy(inputDescriptor.get_CategoricalDependentVariables(), pVarArray, inputDescriptor.NumberOfCategoricalDependentVariables);
          if (pVarArray == null || pVarArray.Length == 0)
            throw new Exception(Model.Support.ErrorMessages.DependetVariableNotSelected);
        }
        catch (Exception ex)
        {
          // Shows the codes-selection error text followed by the exception message, then leaves
          // the handler without opening the dialog.
          var errorMessage = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
          ShowErrorMessage(parent, errorMessage);
          return;
        }

        // One entry per dependent variable, filled with 2; the matching array below is filled with
        // 500.
        var nMinArray = new int[pVarArray.Length];
        SupportFunctions.Populate(nMinArray, 2);

        var nMaxArray = new int[pVarArray.Length];
        SupportFunctions.Populate(nMaxArray, 500);

        // The code value bounds passed are the full int range. The rest of this branch runs only
        // when the dialog returns true.
        if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, handle.ToInt32(), Model.Support.Resource.ID_DEPENDENTCODESLECTION_TITLE, 0, pVarArray, nMinArray, nMaxArray, int.MinValue, int.MaxValue, ref pVarDisplay))
        {
          analysisType.Specifications.FirstVariableCode = pVarDisplay;
          // The returned string has one '|' group per dependent, in the order of pVarArray, and
          // '-' separates codes within a group. For example, "1-2|*" with dependents [4, 7] yields
          // "1" and "2" followed by every unique value of column 7.
          var codesString = pVarDisplay.Split('|');
          var codes = new List<string>();

          // k counts groups, so the k-th group is resolved against the k-th dependent index.
          int k = 0;
          foreach (var codesGroup in codesString)
          {
            // A "*" group stands for all codes of that variable rather than a literal code.
            if (codesGroup != "*")
            {
              foreach (var code in codesGroup.Split('-'))
              {
                codes.Add(code);
              }
            }
            else
            {
              Array arr;
              object arrList;
              // Looks up the distinct values of the k-th dependent in the input spreadsheet; the
              // object output is converted to strings and appended in the order returned.
              DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out dataTable).GetUniqueValues(pVarArray[k], true, out arr, out arrList);
              foreach (var code in SupportFunctions.ConvertToArray<string>(arrList))
              {
                codes.Add(code);
              }
            }

            k++;
          }

          ((MARSplinesSpec)analysisType.Specifications).DependentCodesForGraph = codes.ToArray();
          // Returns here so the stored-selection branch below is not also run.
          return;
        }
      }
      else
      {
        // Requires the current code display to be valid before the dialog is opened.
        if (!mars.Specifications.FirstVariableCodeDisplay.Valid)
        {
          ShowErrorMessage(parent, Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES);
          return;
        }

        int[] varIndexes = null;
        try
        {
          // Parses the stored categorical dependent string into column indexes; an empty result is
          // reported as no dependent selected.
          varIndexes = VariablesStringToIntegerArray(analysisType.Specifications.FirstVariableString);
          if (varIndexes == null || varIndexes.Length == 0)
            throw new Exception(Model.Support.ErrorMessages.DependetVariableNotSelected);
        }
        catch (Exception ex)
        {
          var errorMessage = string.Format("{0}\n{1}", Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
          ShowErrorMessage(parent, errorMessage);
          return;
        }

        // Same per-variable limits as the previous-selection branch: 2 in this array and 500 in
        // the next.
        var nMinArray2 = new int[varIndexes.Length];
        SupportFunctions.Populate(nMinArray2, 2);

        var nMaxArray2 = new int[varIndexes.Length];
        SupportFunctions.Populate(nMaxArray2, 500);

        if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, handle.ToInt32(), Model.Support.Resource.ID_DEPENDENTCODESLECTION_TITLE, 0, varIndexes, nMinArray2, nMaxArray2, int.MinValue, int.MaxValue, ref pVarDisplay))
        {
          // Parses the returned string with the same '|', '-' and "*" rules as the
          // previous-selection branch.
          var codesString = pVarDisplay.Split('|');
          var codes = new List<string>();

          int k = 0;
          foreach (var codesGroup in codesString)
          {
            if (codesGroup != "*")
            {
              foreach (var code in codesGroup.Split('-'))
              {
                codes.Add(code);
              }
            }
            else
            {
              Array arr;
              object arrList;
              DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out dataTable).GetUniqueValues(varIndexes[k], true, out arr, out arrList);
              foreach (var code in SupportFunctions.ConvertToArray<string>(arrList))
              {
                codes.Add(code);
              }
            }

            k++;
          }

          ((MARSplinesSpec)analysisType.Specifications).DependentCodesForGraph = codes.ToArray();
          // Unlike the previous-selection branch, the code string is stored only after the graph
          // codes have been built.
          analysisType.Specifications.FirstVariableCode = pVarDisplay;
        }
      }
    }

    /// <summary>
    /// Loops a four-list variable dialog until the selection can be used. Cancelling returns at
    /// once. Picking both continuous and categorical dependents shows a warning and reopens the
    /// dialog. No dependents shows a message and reopens it, and no predictors reopens it silently.
    /// Only one dependent kind plus at least one predictor ends the loop.
    /// </summary>
    public override void event_SelectVariables(object sender, ViewModelEventArgs e)
    {
      var analysisType = e.Parameters as ViewModel.Nodes.MARSplines.MARSplines;
      var dataTable = false;

      if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
      {
        // Any exception while reading the input structure is treated like a missing structure and
        // reported the same way.
        global::STATISTICA.InputSpreadsheet spreadSheet;
        try
        {
          spreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out dataTable);
        }
        catch (Exception)
        {
          spreadSheet = null;
        }

        if (spreadSheet == null)
        {
          ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
          return;
        }

        // The column count is the upper limit passed for every list in the dialog.
        var nVarCount = spreadSheet.NumberOfVariables;

        // Fourth is continuous dependents, First categorical dependents, Second categorical
        // predictors and Third continuous predictors. They are passed by ref, so each new pass of
        // the loop opens with the user's last picks.
        object dependentVariables2 = analysisType.Specifications.FourthVariableString;
        object dependentVariables = analysisType.Specifications.FirstVariableString;
        object independentCategoricalV = analysisType.Specifications.SecondVariableString;
        object independentContinuousV = analysisType.Specifications.ThirdVariableString;

        do
        {
          var parent = FindParent<Window>((FrameworkElement)sender);
          var handle = new WindowInteropHelper(parent).Handle;

          // Specify dependent and predictor variables
          if (this.DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, handle.ToInt32(), FLAGFOR_VARIABLE_DIALOG, false, null,
               Model.Support.Resource.ID_VARIABLESELECTION_TITLE, Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSDEPENDENT, 2, 0, nVarCount,
                 ref dependentVariables2, Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT, 1, 0, nVarCount,
                 ref dependentVariables, Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, nVarCount,
                 ref independentContinuousV, Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, nVarCount, ref independentCategoricalV) == false)
          {
            // Cancelling on a later pass keeps dependent strings already written in an earlier
            // pass, while the predictor strings keep their old values.
            return;
          }
          if (NumberOfVariablesSpecifiedBy(dependentVariables2) >= 1 && NumberOfVariablesSpecifiedBy(dependentVariables) >= 1)
          {
            // Continuous and categorical dependents cannot be mixed; nothing is stored and the
            // loop reopens the dialog.
            ShowWarningMessage(Model.Support.Resource.ID_MARS_VARIABLESELECTION_WARNING);
          }
          else
          {
            // Clears the display state before the new dependents are written.
            analysisType.Specifications.ResetDisplayOnVariableSelection();

            if (NumberOfVariablesSpecifiedBy(dependentVariables2) >= 1)
            {
              // A continuous dependent sets the graph display to the all-variables text, and all
              // its variables become graph dependents.
              analysisType.Specifications.FourthVariableString = dependentVariables2 as string;
              analysisType.Results.DependentVariableIndexGraphDisplay = new TextDisplay(AlreRen.DataMinerNodes.Model.Support.Resource.ID_MSG_ALL, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MSG_ALL, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MSG_ALL);
              analysisType.Specifications.GraphDependentVariable = VariablesStringToArray(dependentVariables2 as string);
            }
            else
            {
              analysisType.Specifications.FourthVariableString = null;
            }

            if (NumberOfVariablesSpecifiedBy(dependentVariables) >= 1)
            {
              // Collects every distinct value of each selected categorical dependent as the
              // default graph codes. For example, one dependent with levels A, B and C gives [A,
              // B, C].
              var selectedVariables = new List<string>();
              var indexArr = VariablesStringToIntegerArray(dependentVariables as string);
              foreach (var index in indexArr)
              {
                Array arr;
                object arrList;
                spreadSheet.GetUniqueValues(index, true, out arr, out arrList);
                foreach (var code in SupportFunctions.ConvertToArray<string>(arrList))
                {
                  selectedVariables.Add(code);
                }
              }
              ((MARSplinesSpec)analysisType.Specifications).DependentCodesForGraph = selectedVariables.ToArray();

              analysisType.Specifications.FirstVariableString = dependentVariables as string;
              analysisType.Results.DependentVariableIndexGraphDisplay = new TextDisplay(AlreRen.DataMinerNodes.Model.Support.Resource.ID_MSG_ALL, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MSG_ALL, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MSG_ALL);
              // Graph dependents are stored as names, converted from the same indexes used for the
              // codes.
              analysisType.Specifications.GraphDependentVariable = VariableIndexesToVariableNames(indexArr, spreadSheet, 0);
            }
            else
            {
              analysisType.Specifications.FirstVariableString = null;
            }

            // Tests the values just stored, so an accepted dialog with no dependents shows this
            // message and the loop reopens.
            if (analysisType.Specifications.FirstVariableString == null && analysisType.Specifications.FourthVariableString == null)
            {
              MessageBox.Show(Model.Support.ErrorMessages.DependetVariableNotSelected);
            }
            else if (NumberOfVariablesSpecifiedBy(independentCategoricalV) + NumberOfVariablesSpecifiedBy(independentContinuousV) > 0)
            {
              // The only normal exit from the loop: dependents are set and at least one predictor
              // is chosen.
              break;
            }
          }
        } while (true);

        // Predictors are saved only after a pass that passed all checks, and predictions output is
        // then turned on.
        analysisType.Specifications.SecondVariableString = independentCategoricalV as string;
        analysisType.Specifications.ThirdVariableString = independentContinuousV as string;
        analysisType.Results.Predictions = true;

        ((MARSplinesSpec)analysisType.Specifications).NotifyEnableMDDeletion();

        return;
      }
      // Having no input source gets the same message as an unreadable structure.
      ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
    }

    /// <summary>
    /// Edits a copy so that cancelling leaves Parameters untouched. WireCommands ties the copy's
    /// commands to this node, which routes the dialog's buttons to the event handlers above.
    /// bOutputDatasetChanged is reported as false in every case.
    /// </summary>
    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      bChangesMade = false;
      bOutputDatasetChanged = false;
      var parameters = (ViewModel.Nodes.MARSplines.MARSplines)Parameters.CreateCopy();
      parameters.WireCommands(this);
      AlreRen.DataMinerNodes.View.MARSplines gui = new AlreRen.DataMinerNodes.View.MARSplines();
      gui.DataContext = parameters;
      var res = gui.ShowDialog(HWNDParent, this);
      if (res.HasValue && res.Value==true)
      {
        // On OK the edited copy, taken back from the DataContext, becomes the node's parameters.
        this.Parameters = (ViewModel.Nodes.MARSplines.MARSplines)gui.DataContext;
        bChangesMade = true;
        bOutputDatasetChanged = false;
      }
      else
      {
        bOutputDatasetChanged = false;
      }
    }

    /// <summary>
    /// Checks the variable setup, builds the analysis variable list, sets the options and runs the
    /// analysis. It then adds the chosen result documents to pResultsDocs and may set ppOutputData
    /// for downstream nodes. Setup problems are raised as COMException with E_FAIL.
    /// </summary>
    public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
    {
      ppOutputData = null;
      // Anything other than an array of input descriptors ends the run quietly with no output and
      // no error.
      if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
      {
        ppOutputData = null;
        return;
      }

      global::STATISTICA.InputDescriptor inputDescriptor = null;

      // Only a single input descriptor is used. With zero or several, inputDescriptor stays null,
      // the analysis is created without it, and previous-selection mode is off.
      if (((Array)inputDescriptorArray).Length == 1)
      {
        inputDescriptor = ((global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)));
      }

      global::STATISTICA.Analysis pAnalysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.stA_MARSplines, inputDescriptor);

      // Before Run the analysis dialog is the startup object; after Run the same property is read
      // as the results object.
      var staMods = (STAMARSplines.MARSplinesStartup)pAnalysis.Dialog;

      // Previous-selection mode needs both a descriptor and the UsePreviousVariableSelection flag.
      bool bUseLastDataSelectionState = inputDescriptor != null && Parameters.Specifications.UsePreviousVariableSelection;
      
      int dvCount = 0;
      if (bUseLastDataSelectionState)
      {
        // In previous-selection mode the dependents are counted from the descriptor. It must also
        // supply predictors and must not mix continuous and categorical dependents.
        dvCount = inputDescriptor.NumberOfCategoricalDependentVariables + inputDescriptor.NumberOfContinuousDependentVariables;
        if (inputDescriptor.NumberOfCategoricalPredictors == 0 && inputDescriptor.NumberOfContinuousPredictors== 0)
        {
          throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.PredictorCodeNotSelected, Model.Support.ComExceptionCodes.E_FAIL);
        }

        if (inputDescriptor.NumberOfCategoricalDependentVariables > 0 && inputDescriptor.NumberOfContinuousDependentVariables > 0)
        {
          throw new System.Runtime.InteropServices.COMException(Model.Support.Resource.ID_MARS_TOOMANYDEP, Model.Support.ComExceptionCodes.E_FAIL);
        }
      }
      else
      {
        // Otherwise only the dependent list that matches the selected kind is counted. A null
        // string leaves the count at 0, which the check below rejects.
        if (Parameters.Specifications.IsCategoricalDependentVariableSelected)
        {
          if (Parameters.Specifications.FirstVariableString != null)
          {
            dvCount = Parameters.Specifications.FirstVariablesCount;
          }
        }
        else
        {
          if (Parameters.Specifications.FourthVariableString != null)
          {
            dvCount = Parameters.Specifications.FourthVariablesCount;
          }
        }

        // At least one stored predictor string is required.
        if (Parameters.Specifications.SecondVariableString == null && Parameters.Specifications.ThirdVariableString == null)
        {
          throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.PredictorCodeNotSelected, Model.Support.ComExceptionCodes.E_FAIL);
        }
      }

      if (dvCount == 0)
      {
        throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.DependetVariableNotSelected, Model.Support.ComExceptionCodes.E_FAIL);
      }

      string macroVariableList;
      // The list has four '|' slots: continuous dependents, categorical dependents, continuous
      // predictors, categorical predictors. For example, continuous dependent "3", continuous
      // predictor "5" and categorical predictor "9" give "3 | | 5 | 9". A null argument formats as
      // empty text.
      if (Parameters.Specifications.IsCategoricalDependentVariableSelected)
      {
        macroVariableList = string.Format(" | {0} | {1} | {2}", bUseLastDataSelectionState ? inputDescriptor.CategoricalDependentVariablesString : Parameters.Specifications.FirstVariableString,
          bUseLastDataSelectionState ? inputDescriptor.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString, 
          bUseLastDataSelectionState ? inputDescriptor.CategoricalPredictorsString : Parameters.Specifications.SecondVariableString);
      }
      else
      {
        macroVariableList = string.Format("{0} | | {1} | {2}", bUseLastDataSelectionState ? inputDescriptor.ContinuousDependentVariablesString : Parameters.Specifications.FourthVariableString,
          bUseLastDataSelectionState ? inputDescriptor.ContinuousPredictorsString : Parameters.Specifications.ThirdVariableString,
          bUseLastDataSelectionState ? inputDescriptor.CategoricalPredictorsString : Parameters.Specifications.SecondVariableString);
      }

      // case weight settings
      this.CaseWeight(pAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection); 

      // selection conditions
      this.SelectionConditions(pAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

      // With every variable string empty, the continuous-dependent template alone gives 8
      // characters (" | | " plus " | "). This test therefore requires some variable text in that
      // case.
      if (macroVariableList.Length > 8)
      {
        staMods.set_Variables(macroVariableList);

        // Predictor and response codes come only from the stored specifications;
        // previous-selection mode sends none.
        if (!bUseLastDataSelectionState && Parameters.Specifications.SecondVariableCode != null)
        {
          staMods.set_PredictorCodes(Parameters.Specifications.SecondVariableCode);
        }

        if (!bUseLastDataSelectionState && Parameters.Specifications.FirstVariableCode != null)
        {
          staMods.set_ResponseCodes(Parameters.Specifications.FirstVariableCode);
        }

        // The analysis takes 1 or 0 rather than a boolean.
        if (Parameters.Specifications.ApplyPruning)
        {
          staMods.ApplyPruning = 1;
        }
        else
        {
          staMods.ApplyPruning = 0;
        }

        staMods.MaximumNumberOfBasisFunctions = Parameters.Specifications.MaxBasicFucntions;
        staMods.DegreeOfInteractions = Parameters.Specifications.DegreeOfInteractions;
        staMods.Penalty = Parameters.Specifications.Penalty;
        staMods.Threshold = Parameters.Specifications.Threshold;

        // A missing-data option is set only when no categorical variables are involved. In
        // previous-selection mode both descriptor categorical strings must be empty. Otherwise the
        // dependent must be continuous and no categorical predictor string stored. Casewise
        // chooses casewise deletion; otherwise mean substitution is used.
        if (bUseLastDataSelectionState)
        {
          if (inputDescriptor.CategoricalDependentVariablesString.Length == 0 && inputDescriptor.CategoricalPredictorsString.Length == 0)
          {
            if (Parameters.Specifications.Casewise)
            {
              staMods.CasewiseDeletionOfMD = 1;
            }
            else
            {
              staMods.MeanSubstitutionOfMD = 1;
            }
          }
        }
        else
        {
          if (!Parameters.Specifications.IsCategoricalDependentVariableSelected && Parameters.Specifications.SecondVariableString == null)
          {
            if (Parameters.Specifications.Casewise)
            {
              staMods.CasewiseDeletionOfMD = 1;
            }
            else
            {
              staMods.MeanSubstitutionOfMD = 1;
            }
          }
        }

        // Runs the analysis; only after this does the dialog property return the results object.
        pAnalysis.Run();

        STAMARSplines.MARSplinesResults staModsres = (STAMARSplines.MARSplinesResults)pAnalysis.Dialog;

        if (Parameters.Results.Summary)
        {
          pResultsDocs.Add(staModsres.Summary);
        }

        if (Parameters.Results.Coefficients)
        {
          pResultsDocs.Add(staModsres.Coefficients);
        }

        // The importance document is fetched when it is shown, when it is the chosen downstream
        // output, or both.
        if (Parameters.Results.PredictorImportance || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
        {
          object importDoc = staModsres.NumberOfReferences;

          if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictorImportance)
          {
            global::STATISTICA.InputDescriptor pOuputData = new global::STATISTICA.InputDescriptor();
            // Only when the returned object is a document collection does its first item become
            // the output's data source. Otherwise the output descriptor is passed on without a
            // data source.
            if (importDoc != null && importDoc is global::STATISTICA.StaDocuments)
            {
              pOuputData.DataSource = ((importDoc as global::STATISTICA.StaDocuments)[1] as global::STATISTICA.Spreadsheet) as global::STATISTICA.InputSpreadsheet;
            }

            ppOutputData = pOuputData;
          }
          
          if (Parameters.Results.PredictorImportance)
          {
            pResultsDocs.Add(importDoc);
          }

          // Drops this reference to the importance document before the forced collection at the
          // end.
          importDoc = null;
        }

        if (Parameters.Results.Statistics)
        {
          pResultsDocs.Add(staModsres.RegressionStatistics);
        }

        // The include flags are set to 1 or 0 on every run, so the results object never keeps an
        // earlier setting.
        if (Parameters.Results.Independent)
        {
          staModsres.IncludeInputs = 1;
        }
        else
        {
          staModsres.IncludeInputs = 0;
        }

        if (Parameters.Results.Dependents)
        {
          staModsres.IncludeOutputs = 1;
        }
        else
        {
          staModsres.IncludeOutputs = 0;
        }

        if (Parameters.Results.Predictions)
        {
          staModsres.IncludePredictions = 1;
        }
        else
        {
          staModsres.IncludePredictions = 0;
        }

        if (Parameters.Results.Residuals)
        {
          staModsres.IncludeResiduals = 1;
        }
        else
        {
          staModsres.IncludeResiduals = 0;
        }

        // The confidence option is set only for categorical dependents.
        if (Parameters.Specifications.IsCategoricalDependentVariableSelected)
        {
          if (Parameters.Results.Confidence)
          {
            staModsres.IncludeConfidence = 1;
          }
          else
          {
            staModsres.IncludeConfidence = 0;
          }
        }

        // Histograms, predicted values and descriptive statistics are produced only when at least
        // one per-case column is included.
        if (Parameters.Results.Independent || Parameters.Results.Dependents || Parameters.Results.Predictions || Parameters.Results.Residuals || Parameters.Results.Confidence)
        {
          if (Parameters.Results.Histogram)
          {
            pResultsDocs.Add(staModsres.Histograms);
          }

          if (Parameters.Results.Predictions || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
          {
            object predResult = staModsres.PredictionsAndResiduals;

            if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
            {
              // The predictions document is turned into the input for the next node.
              ppOutputData = ModelBase.GenerateDownstreamDoc(predResult);
            }

            if (Parameters.Results.Predictions)
            {
              pResultsDocs.Add(predResult);
            }

            predResult = null;
          }

          if (Parameters.Results.DescriptiveStatistics)
          {
            pResultsDocs.Add(staModsres.DescriptiveStatistics);
          }
        }
        else if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
        {
          // Predicted values were chosen as downstream output while no per-case column is
          // included, so ppOutputData stays null and only a warning is shown.
          ModelBase.ShowWarningMessage(Model.Support.ErrorMessages.WARNING_DOWNSTREAM_OPTION_NULL);
        }
        // Case names are switched on when requested and are otherwise left at the analysis
        // default.
        if (Parameters.Results.CaseName)
        {
          staModsres.IncludeCaseNames = 1;
        }

        // Plot outputs come first from the descriptor's categorical dependents, then its
        // continuous ones. Without previous selection they come from the graph variable names, and
        // failing that from the raw categorical or continuous dependent string.
        if (bUseLastDataSelectionState)
        {
          if (inputDescriptor.CategoricalDependentVariablesString.Length > 0)
          {
            staModsres.set_SelectOutputsForPlotting(VariableNamesToMacroString(MacroStringToVariableNameArray(inputDescriptor.CategoricalDependentVariablesString, DataMiner, pThisNode), DataMiner, pThisNode));
          }
          else if (inputDescriptor.ContinuousDependentVariablesString.Length > 0)
          {
            staModsres.set_SelectOutputsForPlotting(VariableNamesToMacroString(MacroStringToVariableNameArray(inputDescriptor.ContinuousDependentVariablesString, DataMiner, pThisNode), DataMiner, pThisNode));
          }
        }
        else if (Parameters.Specifications.GraphDependentVariable != null)
        {
          staModsres.set_SelectOutputsForPlotting(VariableNamesToMacroString(Parameters.Specifications.GraphDependentVariable, DataMiner, pThisNode));
        }
        else if (Parameters.Specifications.FirstVariablesCount > 0)
        {
          staModsres.set_SelectOutputsForPlotting(Parameters.Specifications.FirstVariableString);
        }
        else if (Parameters.Specifications.FourthVariablesCount > 0)
        {
          staModsres.set_SelectOutputsForPlotting(Parameters.Specifications.FourthVariableString);
        }

        // Axis indexes are 0-based with -1 meaning none, while the results object takes 1-based
        // text; for example, index 2 is sent as "3".
        if (Parameters.Results.GraphXAxisIndex != -1)
        {
          staModsres.set_SelectedItemX((1 + Parameters.Results.GraphXAxisIndex).ToString());

          if (Parameters.Results.HistogramX)
          {
            pResultsDocs.Add(staModsres.PlotHistogramsOfX);
          }
        }

        if (Parameters.Results.GraphYAxisIndex != -1)
        {
          staModsres.set_SelectedItemsY((1 + Parameters.Results.GraphYAxisIndex).ToString());

          if (Parameters.Results.GraphXY)
          {
            pResultsDocs.Add(staModsres.Plot2DGraphOfXAndY);
          }
        }

        if (Parameters.Results.GraphZAxisIndex != -1)
        {
          staModsres.set_SelectedItemZ((1 + Parameters.Results.GraphZAxisIndex).ToString());

          if (Parameters.Results.GraphXYZ)
          {
            pResultsDocs.Add(staModsres.Plot3DGraphOfXYZ);
          }
        }

        // Code generators and the PMML node are produced only when there is exactly one dependent
        // variable.
        if (dvCount == 1)
        {
          if (Parameters.Results.PMML)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorPMML);
          }

          if (Parameters.Results.CPP)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorCLang);
          }

          if (Parameters.Results.CSharp)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorCSharp);
          }

          if (Parameters.Results.Java)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorJava);
          }

          if (Parameters.Results.SAS)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorSAS);
          }

          if (Parameters.Results.SQLCSharp)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorSQL);
          }

          if (Parameters.Results.SVB)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorSVB);
          }

          if (Parameters.Results.UDF)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorUDF);
          }

          if (Parameters.Results.TeraData)
          {
            pResultsDocs.Add(staModsres.CodeGeneratorTeradata);
          }

          // The PMML document is fetched again to build a PMML node. If reading or casting it
          // throws, no node is created.
          global::STATISTICA.StaDocuments staDocuments = null;
          try
          {
            staDocuments = (global::STATISTICA.StaDocuments)staModsres.CodeGeneratorPMML;
          }
          catch (Exception)
          {
            staDocuments = null;
          }

          if (staDocuments != null)
          {
            // The first document is read as a report; all of its text is selected and passed by
            // ref to CreatePMMLNode.
            global::STATISTICA.Report rep = (global::STATISTICA.Report)staDocuments[1];
            rep.SelectAll();

            object val = rep.SelectionText;
            CreatePMMLNode(DataMiner, pThisNode, ref val);
          }
        }

        // Keeps the analysis object referenced until every result has been read from it.
        GC.KeepAlive(pAnalysis);
      }
      else
      {
        // No variable list could be built, so only an error message is shown and nothing is run.
        ModelBase.ShowErrorMessage(Model.Support.ErrorMessages.VARIABLES_NOT_SELECTED);
      }

      // Forces a collection and waits for finalizers, so objects dropped during the run, including
      // COM wrappers, are finalized before the method returns.
      GC.Collect();
      GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// The node is always placed as an analysis node.
    /// </summary>
    public DMNodePlacement Placement
    {
      get { return DMNodePlacement.scDMPlacementAnalysis; }
    }
  }
}
