/*
 * Implements a COM-visible Data Miner graph node for two-variable scatterplots with error bars.
 * Editing works on a copy of the stored parameters. The copy is shown in a WPF dialog, and its two
 * variable-selection handlers receive that copy through ViewModelEventArgs. They read the input
 * dataset's structure and open native selection dialogs, then write the chosen variable names back
 * into the copy. The copy replaces Parameters only when the dialog is accepted. At run time,
 * ExecuteModelBase reads the stored Parameters, opens a scatter-with-error analysis on the single
 * input descriptor, and copies each setting onto its dialog object. It then adds the resulting
 * graphs to the results collection.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.Graphs {
   using System;
   using System.Data;
   using System.Linq;
   using System.Windows;
   using System.Windows.Interop;
   using System.Runtime.InteropServices;


   using STATISTICA;
   using STATISTICADataMiner;

   using AlreRen.DataMinerNodes.Model.Support;
   using AlreRen.DataMinerNodes.ViewModel;
   using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
   using AlreRen.DataMinerNodes.View;

   using Cursor = System.Windows.Forms.Cursor;

   /// <summary>
   /// Implements the ScatterPlots with Error Bars 2D Data Miner node
   /// </summary>
   [ComVisible(true)]
   [Guid("c9e2a4d9-3d45-11d4-9ff4-00c04fa0d540")]
   [ClassInterface(ClassInterfaceType.None)]
   public class ScatterPlotsWithErrorBars2D : GraphsModelBase, IModelUnitTesting, IDMNode, IScatterPlotsWithErrorBars2DModel {
      /// <summary>
      /// The analysis kind that ExecuteModelBase passes to Application.Analysis. The cast of that
      /// analysis's Dialog to ScatErrorplot expects the dialog this identifier produces.
      /// </summary>
      private const AnalysisIdentifier AnalysisToInteractWith = AnalysisIdentifier.sc2dScatterWithErrorPlots;

      #region Properties (2)

      /// <summary>
      /// Convenient access to node parameters.
      /// </summary>
      private ViewModel.ScatterPlotsWithErrorBars2D Parameters {
         // The getter casts the base field on every read, so _Parameters must hold a
         // ViewModel.ScatterPlotsWithErrorBars2D or an InvalidCastException follows. The setter
         // stores without checks; Edit uses it to swap in the whole accepted dialog copy.
         get { return (ViewModel.ScatterPlotsWithErrorBars2D)_Parameters; }
         set { _Parameters = value; }
      }

      /// <summary>
      /// Each read builds a new default parameter object; it never returns or alters the current
      /// Parameters.
      /// </summary>
      public override ViewModelMainBase NewParameters {
         get { return new ViewModel.ScatterPlotsWithErrorBars2D(); }
      }
      #endregion Properties

      public DMNodePlacement Placement {
         // Reports the node's placement as an analysis node rather than a data source or output.
         get { return DMNodePlacement.scDMPlacementAnalysis; }
      }

      // CAUTION: This identifier must be in sync with the GUID specified
      // on the Guid attribute above.
      public string CLSID {
         // Returned in braced registry form, while the attribute above carries the bare GUID; both
         // must name the same value.
         get { return "{c9e2a4d9-3d45-11d4-9ff4-00c04fa0d540}"; }
      }

      #region Methods

      /// <summary>
      /// Handle SelectVariables event from the UI. This event is raised when the user clicks the 
      /// "Select Variables" button.
      /// </summary>
      public override void event_SelectVariables(object sender, ViewModelEventArgs e) {
         // The event may carry either the specification object itself or a view model that wraps
         // it. A type derived from GraphsCommonSpecifications is used directly. Any other type,
         // including GraphsCommonSpecifications exactly, since IsSubclassOf excludes the type
         // itself, is read through a reflected "Specifications" property. If that property does
         // not exist, GetProperty returns null and the GetValue call throws. Either cast throws if
         // the object is not a ScatterPlotsWithErrorBars2DSpec.
         ViewModel.ScatterPlotsWithErrorBars2DSpec specs;

         Type modelType = e.Parameters.GetType();
         if (modelType.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            specs = (ViewModel.ScatterPlotsWithErrorBars2DSpec)e.Parameters;
         else
            specs = (ViewModel.ScatterPlotsWithErrorBars2DSpec)modelType.GetProperty("Specifications").GetValue(e.Parameters, null);



         // If there is no input dataset, it's an error and an extremely unusual one.
         bool datachanged = false;
         // With no input source at all, the else branch shows the error and specs is left
         // unchanged.
         if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) {
            InputSpreadsheet inpspread;
            // Any exception from reading the structure is folded into null, so a throw and a null
            // result lead to the same error message and early return.
            try {
               inpspread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out datachanged);
            } catch (Exception) {
               inpspread = null;
            }

            if (inpspread == null) {
               ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
               return;
            }

            // The count is passed as the last bound for the second (Y) list, so that list's limit
            // follows the width of the actual input.
            int NumberOfVariables = inpspread.NumberOfVariables;

            // The native dialog needs an owner window handle. FindParent climbs from the clicked
            // element to its WPF Window, and WindowInteropHelper exposes that window's HWND. The
            // sender must be a FrameworkElement or the cast throws.
            Window parentWindow = FindParent<Window>((FrameworkElement)sender);

            WindowInteropHelper windowHelper = new WindowInteropHelper(parentWindow);
            IntPtr hWnd = windowHelper.Handle;

            // The stored selections seed the dialog and are passed by ref, so the dialog reopens
            // with them and overwrites them with the user's choice.
            object Var1Obj = specs.FirstVariableString;
            object Var2Obj = specs.SecondVariableString;


            // Reopens the dialog until both lists hold at least one variable or the user cancels.
            // For example, choosing an X variable but no Y variable shows the dialog again, and
            // the X choice is kept because Var1Obj now carries it.
            for (; ; ) {
               bool retval = DataMinerHelper.VarSelDialog2(ThisNodePtr,
                                                           1,
                                                           (int)hWnd,
                                                           FLAGFOR_VARIABLE_DIALOG,
                                                           true,
                                                           null,
                                                           Resource.ID_SELECT_SCATTERPLOTS2DVARS,
                                                           Resource.ID_XLABEL,
                                                           2,
                                                           1,
                                                           1, ref Var1Obj,
                                                           Resource.ID_YLABEL,
                                                           2,
                                                           1,
                                                           NumberOfVariables, ref Var2Obj);

               // A false return means the dialog was dismissed. The method leaves before touching
               // specs, so a cancel never clears an earlier selection.
               if (retval == false) {
                  return;
               }

               // NumberOfVariablesSpecifiedBy counts the variables in each returned selection;
               // both counts must be above zero to leave the loop.
               if ((NumberOfVariablesSpecifiedBy(Var1Obj) > 0) && (NumberOfVariablesSpecifiedBy(Var2Obj) > 0)) {
                  // Success, we have the required variables
                  break;
               }
            }
            // The display reset runs only after a confirmed selection, and before the new names
            // are stored. The "as string" casts yield null if the dialog returned something other
            // than a string.
            specs.ResetDisplayOnVariableSelection();
            specs.FirstVariableString = Var1Obj as string;
            specs.SecondVariableString = Var2Obj as string;

            return;
         } else {
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            return;
         }
      }//SelectVariables

      /// <summary>
      /// Handles picking the case-label variable. The event must be a ViewModelEventArgs whose
      /// Parameters is the node's view model, or one of the casts throws. The result is stored in
      /// the view model's Specifications.CaseLabelVariableList.
      /// </summary>
      public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e) {
         ViewModel.ScatterPlotsWithErrorBars2D viewModel = (ViewModel.ScatterPlotsWithErrorBars2D)((ViewModelEventArgs)e).Parameters;

         // If there is no input dataset, it's an error and an extremely unusual one.
         bool datachanged = false;
         // The guard, the swallowed exception and the error message follow the same pattern as
         // event_SelectVariables.
         if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) {
            InputSpreadsheet inpspread;
            try {
               inpspread = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out datachanged);
            } catch (Exception) {
               inpspread = null;
            }

            if (inpspread == null) {
               ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
               return;
            }

            int NumberOfVariables = inpspread.NumberOfVariables;

            // The current list seeds the dialog and is replaced by ref with the dialog's
            // selection.
            object indentriesModelVarsCaseInteractiveLabels = viewModel.Specifications.CaseLabelVariableList;

            Window parentWindow = FindParent<Window>((FrameworkElement)sender);

            WindowInteropHelper windowHelper = new WindowInteropHelper(parentWindow);
            IntPtr hWnd = windowHelper.Handle;

            // Loops until the dialog returns a non-null selection or the user cancels. Only null
            // is tested here, not a variable count as in event_SelectVariables.
            for (; ; ) {
               bool retval = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWnd, 1,
                                   null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES,
                                   1, 0, 1, ref indentriesModelVarsCaseInteractiveLabels);

               if (retval == false) {
                  return;
               }

               if (indentriesModelVarsCaseInteractiveLabels != null) {
                  // A variable was selected
                  break;
               }

            } // for

            // The dialog hands back variable indexes as an untyped object. They are converted to
            // an int array and mapped through inpspread to variable names, so
            // CaseLabelVariableList stores names rather than positions.
            int[] iMacroVarID_ModelVarsCaseInteractiveLabels = SupportFunctions.ConvertToArray<int>(indentriesModelVarsCaseInteractiveLabels);

            int iMacroVarID_ModelVarsCaseInteractiveLabelsLength = iMacroVarID_ModelVarsCaseInteractiveLabels.Length;

            viewModel.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(iMacroVarID_ModelVarsCaseInteractiveLabels, inpspread, 0);

            return;
         } else {
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            return;
         }
      }//CaseLabelsVariableSelection

      /// <summary>
      /// Edits a copy so that cancelling or closing the dialog leaves Parameters exactly as it was.
      /// </summary>
      protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged) {
         bChangesMade = false;
         bOutputDatasetChanged = false;

         ViewModel.ScatterPlotsWithErrorBars2D tempModel = (ViewModel.ScatterPlotsWithErrorBars2D)Parameters.CreateCopy();

         // WireCommands receives this node before the view sees the copy; the node's
         // variable-selection handlers take the view model from the event arguments, and after
         // acceptance that same object becomes Parameters.
         tempModel.WireCommands(this);

         View.ScatterPlotsWithErrorBars2D view = new View.ScatterPlotsWithErrorBars2D();
         view.DataContext = tempModel;
         // Runs the dialog modally with HWNDParent as owner. Only an explicit true counts as
         // acceptance; false and null both leave the flags false.
         bool? Accepted = view.ShowDialog(HWNDParent, this);
         if (Accepted.HasValue && Accepted == true) {
            // The accepted DataContext replaces Parameters outright. Both out flags become true on
            // any acceptance, even if the user changed nothing.
            Parameters = ((ViewModel.ScatterPlotsWithErrorBars2D)view.DataContext);
            bChangesMade = true;
            bOutputDatasetChanged = true;
         }//okay
      }//Edit

      /// <summary>
      /// Builds the graph from the stored Parameters. It opens the analysis, then sets variables,
      /// case weight, selection conditions, graph and fit type, two category groupings, display
      /// options, axes and sampling, in that order. Finally it adds the resulting graphs to
      /// pResultsDocs. Returns early only when inputDescriptorArray is null or not an array; any
      /// array type passes the BaseType test.
      /// </summary>
      public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
                                           StaDocCollection pResultsDocs, out InputDescriptor ppOutputData) {
         // No output
         ppOutputData = null;

         // Validate inputs
         if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) {
            // This node requires input descriptor
            return;
         }//if

         // Each element of the inputDescriptorArray is an input descriptor. We expect one 
         // input datasource from a node (Spreadsheet node)

         InputDescriptor InputDesc = null;
         // Only an array of exactly one element supplies a descriptor; otherwise InputDesc stays
         // null and the analysis is still opened with null. Reading at GetLowerBound(0) rather
         // than 0 also handles arrays whose indexing does not start at zero.
         if (((Array)inputDescriptorArray).Length == 1) {
            InputDesc = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
         }

         Analysis Analysis = pThisNode.Application.Analysis(AnalysisToInteractWith, InputDesc);
         // The Dialog member is reached late-bound through dynamic and cast to ScatErrorplot; the
         // cast throws if the analysis exposes another dialog type.
         ScatErrorplot Scat_ErrorPlot = (ScatErrorplot)((dynamic)Analysis).Dialog;

         string pFirstVareName = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.FirstVariableString;
         string pSecondVareName = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.SecondVariableString;

         // The variable list is the two names joined by a space with a trailing space. For
         // example, X "Height" and Y "Weight" give "Height Weight ". A null name formats as empty,
         // so a null X gives " Weight ".
         String variables = string.Format("{0} {1} ", pFirstVareName, pSecondVareName);
         Scat_ErrorPlot.set_Variables(variables);

         // Weight Variable
         CaseWeight(Analysis, DataMiner, pThisNode, InputDesc, ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).WeightVariable,
            ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.UsePreviousVariableSelection);

         // Case Selection Conditions
         SelectionConditions(Analysis, DataMiner, pThisNode, InputDesc, ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).SelectionConditions,
                             ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.UsePreviousVariableSelection);

         // Index 0 selects XY and 1 selects BW. Any other index leaves GraphType at whatever the
         // analysis already had.
         int itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.GraphTypesIndex;

         switch (itemIndex) {
            case 0: Scat_ErrorPlot.GraphType = TypeOfScatterPlot.scatterplot_XY;
               break;
            case 1: Scat_ErrorPlot.GraphType = TypeOfScatterPlot.scatterplot_BW;
               break;
         }

         // GraphTypesIndex 6 forces no fit whatever FitTypeIndex holds. Otherwise FitTypeIndex 0
         // to 8 maps in order from none to gompertz, and any other value leaves FitType unset.
         if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.GraphTypesIndex == 6) {
            Scat_ErrorPlot.FitType = TypeOfFit.none;
         } else {
            itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.FitTypeIndex;
            switch (itemIndex) {
               case 0: Scat_ErrorPlot.FitType = TypeOfFit.none;
                  break;
               case 1: Scat_ErrorPlot.FitType = TypeOfFit.linear;
                  break;
               case 2: Scat_ErrorPlot.FitType = TypeOfFit.polynomial;
                  break;
               case 3: Scat_ErrorPlot.FitType = TypeOfFit.logarithmic;
                  break;
               case 4: Scat_ErrorPlot.FitType = TypeOfFit.exponentioal;
                  break;
               case 5: Scat_ErrorPlot.FitType = TypeOfFit.powerregression;
                  break;
               case 6: Scat_ErrorPlot.FitType = TypeOfFit.probit;
                  break;
               case 7: Scat_ErrorPlot.FitType = TypeOfFit.Logit;
                  break;
               case 8: Scat_ErrorPlot.FitType = TypeOfFit.gompertz;
                  break;
            }
         }

         if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistOverlaid == true) {
            Scat_ErrorPlot.OverlaidCat = true;
         } else {
            Scat_ErrorPlot.OverlaidCat = false;
         }

         // Both style settings are copied straight from the specifications with no checks.
         Scat_ErrorPlot.GraphStyle = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.UseGraphStyle;
         Scat_ErrorPlot.DocumentStyle = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.UseDocumentStyle;

         // The first category grouping is enabled only when its toggle is on and GraphTypesIndex
         // is 0. With any other graph type it is switched off, even if the toggle is set.
         if ((((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatOn == true) &&
             (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.GraphTypesIndex == 0)) {

            Scat_ErrorPlot.CategoryOne.EnableCategory = true;

            // Categories Variables
            if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCategoryVariableList != null) {
               // The name list is converted by VariableNamesToMacroString and gets a trailing
               // space, matching the format of the main variable list. When the list is null,
               // Variable is not assigned.
               String inVar2931 = string.Format("{0} ",
                                     VariableNamesToMacroString(((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCategoryVariableList, DataMiner, pThisNode));
               Scat_ErrorPlot.CategoryOne.Variable = inVar2931;
            }

            // The mode flags are tested in a fixed order: integer mode, unique values, number of
            // categories, boundaries, text codes, subsets. The first true flag wins, and if none
            // is set, CategoryType is left unchanged. Within unique values, if no sort flag is
            // true, CatUniqueSort is not set.
            if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatIntMode == true) {
               Scat_ErrorPlot.CategoryOne.CategoryType = TypeOfCategory.IntegerMode;
               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatAuto == true) {
                  Scat_ErrorPlot.CategoryOne.AutoCategory = true;
               } else {
                  Scat_ErrorPlot.CategoryOne.AutoCategory = false;
               }
            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatUnique == true) {
               Scat_ErrorPlot.CategoryOne.CategoryType = TypeOfCategory.AllUniqueValues;
               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatUnsorted == true) {
                  Scat_ErrorPlot.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Unsorted;
               } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatAsc == true) {
                  Scat_ErrorPlot.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Ascending;
               } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatDesc == true) {
                  Scat_ErrorPlot.CategoryOne.CatUniqueSort = CatUniqueSortOrder.Descending;
               }
            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatCategories == true) {
               Scat_ErrorPlot.CategoryOne.CategoryType = TypeOfCategory.SpecifyNumber;
               Scat_ErrorPlot.CategoryOne.set_Categories(((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistNumXCatCategories);
            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatBoundaries == true) {
               Scat_ErrorPlot.CategoryOne.CategoryType = TypeOfCategory.SpecifyBoundaries;

               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatSpecifyBoundaryRange == true) {
                  Double Min = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatBoundaryMin;
                  Double Interval = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatBoundaryInterval;
                  Double Max = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatBoundaryMax;
                  // A range is written as min/interval/max. For example, Min 0, Interval 5, Max
                  // 100 give "0/5/100". string.Format uses the current culture, so 0.5 becomes
                  // "0,5" under a comma-decimal culture.
                  String inVar3052 = string.Format("{0}/{1}/{2}", Min, Interval, Max);
                  Scat_ErrorPlot.CategoryOne.Boundary = inVar3052;

               } else {
                  Scat_ErrorPlot.CategoryOne.Boundary = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatBoundaryText;
               }


               // Index 0 selects Upper boundaries, and any other value selects Lower.
               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatBoundariesDefinitionIndex == 0) {
                  Scat_ErrorPlot.CategoryOne.BoundaryDefinition = TypeBoundaryDef.Upper;
               } else {
                  Scat_ErrorPlot.CategoryOne.BoundaryDefinition = TypeBoundaryDef.Lower;
               }

            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatCodes == true) {
               Scat_ErrorPlot.CategoryOne.CategoryType = TypeOfCategory.UsingTextCodes;
               // The X grouping takes its codes from FifthVariableCode; the Y grouping below uses
               // SixthVariableCode.
               Scat_ErrorPlot.CategoryOne.Codes = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.FifthVariableCode;
            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistXCatSubsets == true) {
               Scat_ErrorPlot.CategoryOne.CategoryType = TypeOfCategory.UsingSubsets;
               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatMultipleSubsets != null
                   && ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatMultipleSubsets.Conditions != null) {
                  // The index advances for every entry, including those whose type matches neither
                  // pair, so slot numbers stay aligned with positions in the source array. For
                  // example, entries [expression, other, case numbers] write slots 0 and 2 and
                  // leave slot 1 unset. The guard checks Conditions, while the loop walks
                  // MultipleSubsetConditionsArray.
                  int i = 0;
                  foreach (ViewModel.SubsetSelectionCondition entry in ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray) {
                     // Expression-type conditions send their condition text, and case-number types
                     // send their case-number text; both pairs use the same type value as the
                     // slot's type.
                     if (entry.Type == (TypeOfSubset)TypeOfSubset.including_cases_for_which_expression ||
                         entry.Type == (TypeOfSubset)TypeOfSubset.excluding_cases_for_which_expression) {
                        Scat_ErrorPlot.CategoryOne.set_MultipleSubsetsType(i, entry.Type);
                        Scat_ErrorPlot.CategoryOne.set_MultipleSubsets(i, entry.ConditionInPlainString);
                     } else if (entry.Type == (TypeOfSubset)TypeOfSubset.including_cases_with_numbers ||
                         entry.Type == (TypeOfSubset)TypeOfSubset.excluding_cases_with_numbers) {
                        Scat_ErrorPlot.CategoryOne.set_MultipleSubsetsType(i, entry.Type);
                        Scat_ErrorPlot.CategoryOne.set_MultipleSubsets(i, entry.CaseNumberInPlainString);
                     }
                     i++;
                  }
               }
            }
         } else {
            Scat_ErrorPlot.CategoryOne.EnableCategory = false;
         }

         // The second grouping mirrors the first, reading the Y-prefixed settings under the same
         // GraphTypesIndex 0 restriction.
         if ((((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatOn == true) &&
             (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.GraphTypesIndex == 0)) {

            Scat_ErrorPlot.CategoryTwo.EnableCategory = true;

            // Categories Variables
            if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCategoryVariableList != null) {
               String inVar3088 = string.Format("{0} ", VariableNamesToMacroString(((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCategoryVariableList, DataMiner, pThisNode));
               Scat_ErrorPlot.CategoryTwo.Variable = inVar3088;
            }

            if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatIntMode == true) {
               Scat_ErrorPlot.CategoryTwo.CategoryType = TypeOfCategory.IntegerMode;
               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatAuto == true) {
                  Scat_ErrorPlot.CategoryTwo.AutoCategory = true;
               } else {
                  Scat_ErrorPlot.CategoryTwo.AutoCategory = false;
               }
            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatUnique == true) {
               Scat_ErrorPlot.CategoryTwo.CategoryType = TypeOfCategory.AllUniqueValues;
               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatUnsorted == true) {
                  Scat_ErrorPlot.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Unsorted;
               } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatAsc == true) {
                  Scat_ErrorPlot.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Ascending;
               } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatDesc == true) {
                  Scat_ErrorPlot.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.Descending;
               }
            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatCategories == true) {
               Scat_ErrorPlot.CategoryTwo.CategoryType = TypeOfCategory.SpecifyNumber;
               Scat_ErrorPlot.CategoryTwo.set_Categories(((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistNumYCatCategories);
            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatBoundaries == true) {
               Scat_ErrorPlot.CategoryTwo.CategoryType = TypeOfCategory.SpecifyBoundaries;

               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatSpecifyBoundaryRange == true) {
                  Double Min = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatBoundaryMin;
                  Double Interval = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatBoundaryInterval;
                  Double Max = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatBoundaryMax;
                  String inVar3213 = string.Format("{0}/{1}/{2}", Min, Interval, Max);
                  Scat_ErrorPlot.CategoryTwo.Boundary = inVar3213;
               } else {
                  Scat_ErrorPlot.CategoryTwo.Boundary = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatBoundaryText;
               }


               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatBoundariesDefinitionIndex == 0) {
                  Scat_ErrorPlot.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.Upper;
               } else {
                  Scat_ErrorPlot.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.Lower;
               }

            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatCodes == true) {
               Scat_ErrorPlot.CategoryTwo.CategoryType = TypeOfCategory.UsingTextCodes;
               Scat_ErrorPlot.CategoryTwo.Codes = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.SixthVariableCode;
            } else if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistYCatSubsets == true) {
               Scat_ErrorPlot.CategoryTwo.CategoryType = TypeOfCategory.UsingSubsets;
               // Slot numbering counts every entry, as in the X grouping, so an unrecognised entry
               // leaves a gap rather than shifting later slots.
               if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatMultipleSubsets != null
                   && ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatMultipleSubsets.Conditions != null) {
                  int i = 0;
                  foreach (ViewModel.SubsetSelectionCondition entry in ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray) {
                     if (entry.Type == (TypeOfSubset)TypeOfSubset.including_cases_for_which_expression ||
                         entry.Type == (TypeOfSubset)TypeOfSubset.excluding_cases_for_which_expression) {
                        Scat_ErrorPlot.CategoryTwo.set_MultipleSubsetsType(i, entry.Type);
                        Scat_ErrorPlot.CategoryTwo.set_MultipleSubsets(i, entry.ConditionInPlainString);
                     } else if (entry.Type == (TypeOfSubset)TypeOfSubset.including_cases_with_numbers ||
                         entry.Type == (TypeOfSubset)TypeOfSubset.excluding_cases_with_numbers) {
                        Scat_ErrorPlot.CategoryTwo.set_MultipleSubsetsType(i, entry.Type);
                        Scat_ErrorPlot.CategoryTwo.set_MultipleSubsets(i, entry.CaseNumberInPlainString);
                     }
                     i++;
                  }
               }
            }
         } else {
            Scat_ErrorPlot.CategoryTwo.EnableCategory = false;
         }

         // Set graphic options
         Scat_ErrorPlot.Options.Title = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.DisplayTitleText;

         if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistDisplayDefaultTitle == true) {
            Scat_ErrorPlot.Options.DisplayDefaultTitle = true;
         } else {
            Scat_ErrorPlot.Options.DisplayDefaultTitle = false;
         }

         // The footnote text is copied only when the footnote flag is on; otherwise the previous
         // Footnote value is left as it was.
         if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistDisplayFootnote == true) {
            Scat_ErrorPlot.Options.DisplayDefaultFootnote = true;
            Scat_ErrorPlot.Options.Footnote = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.DisplayFootnoteText;
         } else {
            Scat_ErrorPlot.Options.DisplayDefaultFootnote = false;
         }

         // Indexes 0 to 3 map to Center, Left, Right and Top. Any other value leaves TitlePosition
         // unset.
         itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.TitleLocationIndex;
         switch (itemIndex) {
            case 0: Scat_ErrorPlot.Options.TitlePosition = PositionOfTitle.Center;
               break;
            case 1: Scat_ErrorPlot.Options.TitlePosition = PositionOfTitle.Left;
               break;
            case 2: Scat_ErrorPlot.Options.TitlePosition = PositionOfTitle.Right;
               break;
            case 3: Scat_ErrorPlot.Options.TitlePosition = PositionOfTitle.Top;
               break;
         }

         // Only index 1 also sets CaseLabelsVariable, converting the stored name list from the
         // case-label handler into macro form.
         itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.CaseLabelTypeIndex;
         switch (itemIndex) {
            case 0: Scat_ErrorPlot.Options.DisplayCaseLabels = CaseLabelType.Number;
               break;
            case 1: Scat_ErrorPlot.Options.DisplayCaseLabels = CaseLabelType.Variable;
               Scat_ErrorPlot.Options.CaseLabelsVariable = VariableNamesToMacroString(((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.CaseLabelVariableList, DataMiner, pThisNode);
               break;
            case 2: Scat_ErrorPlot.Options.DisplayCaseLabels = CaseLabelType.Interactive;
               break;
         }

         if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistDisplayCaseLabels == true) {
            Scat_ErrorPlot.Options.DisplayCaseLabelsOnOff = true;
         } else {
            Scat_ErrorPlot.Options.DisplayCaseLabelsOnOff = false;
         }

         if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistDisplayTextLabels == true) {
            Scat_ErrorPlot.Options.DisplayTextValuesAsAxisValues = true;
         } else {
            Scat_ErrorPlot.Options.DisplayTextValuesAsAxisValues = false;
         }

         // The five listed scale types pass straight through to the X axis. Any other value leaves
         // that axis's type unchanged; the Y switch below behaves the same way.
         switch (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.AxisTypesX) {
            case ScaleType.CategoricalAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.CategoricalAxis);
               break;
            case ScaleType.LinearAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.LinearAxis);
               break;
            case ScaleType.LogarithmicAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.LogarithmicAxis);
               break;
            case ScaleType.ProbABcisaAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.ProbABcisaAxis);
               break;
            case ScaleType.ProbOrdinateAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.XAxis, ScaleType.ProbOrdinateAxis);
               break;
         }

         switch (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.AxisTypesY) {
            case ScaleType.CategoricalAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.CategoricalAxis);
               break;
            case ScaleType.LinearAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.LinearAxis);
               break;
            case ScaleType.LogarithmicAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.LogarithmicAxis);
               break;
            case ScaleType.ProbABcisaAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.ProbABcisaAxis);
               break;
            case ScaleType.ProbOrdinateAxis:
               Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.YAxis, ScaleType.ProbOrdinateAxis);
               break;
         }
         // The Z axis and the second Y axis are always linear
         Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.ZAxis, ScaleType.LinearAxis);
         Scat_ErrorPlot.Options.set_AxisType(ScaleAxis.YAxis2, ScaleType.LinearAxis);

         // Each switch in this block assigns only for the listed indexes. An index outside them
         // leaves the corresponding option at the analysis's existing value.
         itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.CoordinateSystemIndex;
         switch (itemIndex) {
            case 0: Scat_ErrorPlot.Options.CoordinateSystem = PlotCoordinate.Cartesian2D;
               break;
            case 1: Scat_ErrorPlot.Options.CoordinateSystem = PlotCoordinate.Polar2D;
               break;
         }

         itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.XYAxisPositionIndex;
         switch (itemIndex) {
            case 0: Scat_ErrorPlot.Options.XYAxisPosition = PlotOrientation.Standard;
               break;
            case 1: Scat_ErrorPlot.Options.XYAxisPosition = PlotOrientation.Switched;
               break;
         }

         itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.DisplayFitExpressionInTitleIndex;
         switch (itemIndex) {
            case 0: Scat_ErrorPlot.Options.DisplayFitExpressionInTitle = FitExpressionOption.ShowInSubTitle;
               break;
            case 1: Scat_ErrorPlot.Options.DisplayFitExpressionInTitle = FitExpressionOption.ShowInTitle;
               break;
            case 2: Scat_ErrorPlot.Options.DisplayFitExpressionInTitle = FitExpressionOption.DoNotShow;
               break;
         }

         itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.PolynomialOrderIndex;
         switch (itemIndex) {
            case 0: Scat_ErrorPlot.Options.PolynomialOrder = PolynomialOrderType._2nd;
               break;
            case 1: Scat_ErrorPlot.Options.PolynomialOrder = PolynomialOrderType._3rd;
               break;
            case 2: Scat_ErrorPlot.Options.PolynomialOrder = PolynomialOrderType._4th;
               break;
            case 3: Scat_ErrorPlot.Options.PolynomialOrder = PolynomialOrderType._5th;
               break;
         }

         itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.LogBaseIndex;
         switch (itemIndex) {
            case 0: Scat_ErrorPlot.Options.LogBase = LogOption.Base10;
               break;
            case 1: Scat_ErrorPlot.Options.LogBase = LogOption.BaseExponential;
               break;
         }

         // The order is inverted: index 0 shows the progress bar and index 1 hides it.
         itemIndex = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.DisplayProgressBarIndex;
         switch (itemIndex) {
            case 0: Scat_ErrorPlot.Options.DisplayProgressBar = true;
               break;
            case 1: Scat_ErrorPlot.Options.DisplayProgressBar = false;
               break;
         }

         // When sampling is on, HistAppxNumCases chooses a sample by count using HistAppNumCases;
         // otherwise a sample by percent is taken using HistAppPercentCases.
         if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistSamplingEnable == true) {
            Scat_ErrorPlot.Options.RandomSampling = true;
            if (((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistAppxNumCases == true) {
               Scat_ErrorPlot.Options.RandomSamplingMethod = MethodOfSubSampling.RandomlyByNumberOfCases;
               Scat_ErrorPlot.Options.RandomSamplingSubsetSize = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistAppNumCases;
            } else {
               Scat_ErrorPlot.Options.RandomSamplingMethod = MethodOfSubSampling.RandomlyByPercent;
               Scat_ErrorPlot.Options.RandomSamplingSubsetPercent = ((ViewModel.ScatterPlotsWithErrorBars2D)Parameters).Specifications.HistAppPercentCases;
            }
         } else {
            Scat_ErrorPlot.Options.RandomSampling = false;
         }

         // The graphs are the node's only product; they are added to the caller's results
         // collection, and ppOutputData stays null.
         pResultsDocs.Add(Scat_ErrorPlot.Graphs);

         // KeepAlive keeps the Analysis wrapper reachable until its graphs have been added. The
         // forced collection and the wait for pending finalizers then let unreferenced
         // runtime-callable wrappers be finalized before returning, so their COM references are
         // released now rather than at some later collection.
         GC.KeepAlive(Analysis);

         GC.Collect();
         GC.WaitForPendingFinalizers();
      }//ExecuteModelBase
      #endregion Methods

   }
}
