/*
 * Configures and runs a frequency-tables analysis as a COM-visible data-miner analysis node. Edit
 * copies the stored parameters into a view model, shows the module window modally and keeps the
 * edited model only when the dialog returns true. Event handlers raised from that window open host
 * dialogs for the variable list, the two lists for 3D histograms and the grouping codes, and write
 * the picks into the shared specifications object. ExecuteModelBase then pushes those
 * specifications onto the host analysis dialog, adds the requested result documents and may hand
 * one document downstream. A missing variable selection is raised as a COMException only after
 * cleanup.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Windows;


using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Runtime.InteropServices;

using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.FrequencyTables;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The same GUID is returned, in braces, by CLSID below, so changing one without the other
    /// makes the two disagree.
    /// </summary>
    [Guid("c9e2a1a7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class FrequencyTables : BasicStatsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IFrequencyTables
    {
        #region Properties

        /// <summary>
        /// Hides the base member with new; the value is stored in the base field _Parameters and
        /// cast back on read, so the getter throws if that field holds any other non-null type.
        /// </summary>
        new AlreRen.DataMinerNodes.ViewModel.BasFrequencyTables Parameters
        {
            set
            {
                _Parameters = value;
            }
            
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.BasFrequencyTables)_Parameters;
            }
        }

        public STATISTICADataMiner.DMNodeType NodeType
        {
            get { return DMNodeType.scDMAnalysisNode; }
        }

        /// <summary>
        /// Builds a fresh default parameter object on every read; nothing is cached.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.BasFrequencyTables(); }
        }
        #endregion

        public string CLSID
        {
            get { return "{c9e2a1a7-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #region Event Handlers

        /// <summary>
        /// Works only when the helper, the node pointer and at least one input source are present,
        /// and the input structure can be read; otherwise control falls to the error message at the
        /// end. The two lists offered are limited to the variables already chosen in
        /// FirstVariableString.
        /// </summary>
        public void Parameters_event_Select3DHistogramsVariables(Object sender, EventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                FrequencyTablesSpecs FSpecs = (FrequencyTablesSpecs)((ViewModelEventArgs)e).Parameters;
                bool bTabularFormat;
                InputSpreadsheet inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTabularFormat);
             

                if (inputDataset != null)
                {
                    int[] allVariables;

                    try
                    {
                        // A malformed variable string is reported with the parse error appended,
                        // and the handler stops without touching the 3D histogram settings.
                        allVariables = VariablesStringToIntegerArray(FSpecs.FirstVariableString);
                    }
                    catch (Exception ex)
                    {
                        ShowErrorMessage(Resource.INVALID_VARIABLE_SELECTION + '\n' + ex.Message);
                        return;
                    }

                    const short nLists = 1;
                    int nVarsSelected = FSpecs.FirstVariablesCount;

                    // With no variables chosen, nothing is shown and the handler returns without a
                    // message.
                    if (nVarsSelected > 0)
                    {
                        object aSelectedVariables1 = FSpecs._3DHistogramsFirstList;
                        object aSelectedVariables2 = FSpecs._3DHistogramsSecondList;
                        // The owner handle for the native dialog comes from the nearest Window
                        // above the control that raised the event.
                        System.Windows.Interop.WindowInteropHelper windowHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));

                        // Each list gets its own title resource followed by the same numeric
                        // arguments, ending with nVarsSelected; both lists are passed by ref so
                        // the picks come back in the same objects.
                        if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, windowHelper.Handle.ToInt32(), nLists, true, allVariables,
                            Resource.ID_SELECTTWOVARLISTSTITLE2, Resource.ID_FIRSTVARIABLE_LIST, 0, 1, nVarsSelected, ref aSelectedVariables1, 
                            Resource.ID_SECONDVARIABLE_LIST2, 0, 1, nVarsSelected, ref aSelectedVariables2) == true)
                        {
                            // The dialog returns COM arrays of variable indexes. They are stored
                            // as names here, and ExecuteModelBase turns them back into indexes
                            // against the input data source.
                            int[] variables1 = SupportFunctions.ConvertToArray<int>(aSelectedVariables1);
                            int[] variables2 = SupportFunctions.ConvertToArray<int>(aSelectedVariables2);
                           
                            FSpecs._3DHistogramsFirstList = VariableIndexesToVariableNames(variables1, inputDataset,0);
                            FSpecs._3DHistogramsSecondList = VariableIndexesToVariableNames(variables2, inputDataset, 0);
                            FSpecs.ThreeDHistogramsAndBivariateDistributions = true;
                        }
                        else
                            FSpecs.ThreeDHistogramsAndBivariateDistributions = false;
                    }

                    // Returning here skips the error message for every case where the input
                    // structure was read, including an empty selection.
                    return;
                }
            }

            ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Has the same guard as the 3D handler. It opens a single-list dialog over every variable
        /// of the first input and, on OK, rebuilds the settings that depend on the selection.
        /// </summary>
        public override void event_SelectVariables(Object sender, ViewModelEventArgs e)
        {
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                FrequencyTablesSpecs FSpecs = (FrequencyTablesSpecs) e.Parameters;
                bool bTabularFormat;
                InputSpreadsheet inputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTabularFormat);

                if (inputDataset != null)
                {
                    int nVars = inputDataset.NumberOfVariables;
                    // The current selection string is passed by ref, and the new selection is read
                    // back from the same variable once the dialog returns true.
                    object vars = FSpecs.FirstVariableString as object;
                    System.Windows.Interop.WindowInteropHelper windowInteropHelper = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender));
                     
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, windowInteropHelper.Handle.ToInt32(), FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_VARIABLESELECTION_TITLE2, Resource.ID_SELECTVARIABLES,
                                                      0, 1, nVars, ref vars))
                    {
                        FSpecs.ResetDisplayOnVariableSelection();

                        // If the dialog hands back something that is not a string, the as cast
                        // stores null.
                        FSpecs.FirstVariableString = vars as string;
                        FSpecs.VarsSelected = true;

                        int nVarSelected = FSpecs.FirstVariablesCount;

                        // Specific grouping codes are allowed only for 1 to 8 variables. For
                        // example, picking 9 variables sets UptoEightVarsSelected false and moves
                        // a SpecificGroupingCodes choice to AllDistinctValues; picking 8 keeps it.
                        if (nVarSelected > 0 && nVarSelected <= 8)
                        {
                            FSpecs.UptoEightVarsSelected = true;
                        }
                        else
                        {
                            FSpecs.UptoEightVarsSelected = false;

                            if (FSpecs.CategorizationMethod == CategorizationMethod.SpecificGroupingCodes)
                                FSpecs.CategorizationMethod = CategorizationMethod.AllDistinctValues;
                        }

                        // Codes and subset selections made for the earlier variable list are
                        // cleared so none carry over to the new list.
                        FSpecs.SpecificGroupingCodes = "";
                        FSpecs.ClearAllSubsetVariableSelections();
                    }

                    return;
                }
            }

            ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// Unlike the other handlers, a missing input structure throws instead of showing a
        /// message.
        /// </summary>
        public void Parameters_event_SelectSpecificGroupingCodes(Object sender, EventArgs e)
        {
            bool bTabularFormat;
            
            if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bTabularFormat) == null)
            {
                throw new Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
            }

            Window wnd = FindParent<Window>((FrameworkElement)sender);

            System.Windows.Interop.WindowInteropHelper windowInteropHelper = new System.Windows.Interop.WindowInteropHelper(wnd);
            FrequencyTablesSpecs FSpecs = (FrequencyTablesSpecs)((ViewModelEventArgs)e).Parameters;
            string codesString = FSpecs.SpecificGroupingCodes;
            int[] variables;

            try
            {
                // A bad variable string is reported against the owner window and the stored codes
                // are left unchanged.
                variables = VariablesStringToIntegerArray(FSpecs.FirstVariableString);
            }
            catch (Exception ex)
            {
                var str = Resource.INVALID_VARIABLE_SELECTION_FOR_CODES + '\n' + ex.Message;
                ShowErrorMessage(wnd, str);
                return;
            }

            int[] minVariables = new int[variables.Length];
            int[] maxVariables = new int[variables.Length];

            // Each selected variable gets the same bounds in the arrays passed to the codes
            // dialog, e.g. three variables give {2,2,2} and {500,500,500}.
            SupportFunctions.Populate<int>(minVariables, 2);
            SupportFunctions.Populate<int>(maxVariables, 500);

            if (variables == null || variables.Length == 0)
            {
                throw new Exception(ErrorMessages.VARIABLES_NOT_SELECTED);
            }

            // On OK, the codes string and UseSpecificGroupingCodes are set. ExecuteModelBase sends
            // the codes only when VarsSelected is also true.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, windowInteropHelper.Handle.ToInt32(), Resource.ID_SELECTCODES_FREQ, 1, variables, minVariables, maxVariables, 
                                                     Int32.MinValue, Int32.MaxValue, ref codesString))
            {
                FSpecs.SpecificGroupingCodes = codesString;
                FSpecs.UseSpecificGroupingCodes = true;
            }
            else
            {
                // Cancelling falls back to all distinct values.
                FSpecs.UseSpecificGroupingCodes = false;
                FSpecs.UseAllDistinctValues = true;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Both out flags stay false unless the dialog returns true. Editing works on a copy, so
        /// cancelling leaves Parameters untouched.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            AlreRen.DataMinerNodes.ViewModel.BasFrequencyTables VM = new AlreRen.DataMinerNodes.ViewModel.BasFrequencyTables();

            if (Parameters != null)
            {
                VM = (AlreRen.DataMinerNodes.ViewModel.BasFrequencyTables)Parameters.CreateCopy();
            }

            // Hands this node to the copy before the window opens; the handlers above take their
            // specifications from the event arguments.
            VM.WireCommands(this);

            // Weights count as selected if either the input descriptor has case weights enabled or
            // the stored weight variable is enabled; otherwise the flag is cleared.
            if (Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr).CaseWeight.Enabled == true)
            {
                VM.Specifications.WtsSelected = true;
            }
            else if (VM.WeightVariable != null && VM.WeightVariable.Enabled == true)
            {
                VM.Specifications.WtsSelected = true;
            }
            else
            {
                VM.Specifications.WtsSelected = false;
            }

            AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables.Module moduleWnd = new AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.FrequencyTables.Module();
            moduleWnd.DataContext = VM;

            // Only a true result is accepted; false or null discard the copy.
            bool? bDialogResult = moduleWnd.ShowDialog(HWNDParent, this);

            if (bDialogResult != null && bDialogResult == true)
            {
                // Whatever the window's DataContext holds becomes the stored parameters, and both
                // flags are set without comparing old and new values.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.BasFrequencyTables)moduleWnd.DataContext;
               
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
         }
        #endregion

        #region STATISTICADataMiner Implementation

        //
        // Execution
        //
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // ExecuteModelBase uses an input only when the descriptor array holds exactly one
            // element.
            return 1;
        }
 
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, 
            DataMinerNode pThisNode, 
            object inputDescriptorArray,
            global::STATISTICA.StaDocCollection pResultsDocs, 
            out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Only a value whose type derives directly from System.Array, such as an object[] from
            // COM, passes. Anything else returns with no output and before any analysis is
            // created.
            if (inputDescriptorArray == null ||
                inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor Input = null;

            // GetLowerBound is used because COM arrays need not start at zero. With zero or
            // several elements, Input stays null and the analysis is still created on a null
            // input.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                Input = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            
            bool bPrevSelection = Input == null ? false : Parameters.Specifications.UsePreviousVariableSelection;

            // The startup dialog is set to frequencies and Run is called. After that the analysis
            // dialog is cast to the frequency-tables dialog below.
            Analysis pAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.dmnidBasFrequencyTables, 
                                                                Input);
            STABasicStatistics.BasStartup Startup = (STABasicStatistics.BasStartup) pAnalysis.Dialog;
            Startup.Statistics = STABasicStatistics.BasicStatisticsConstants.dmBasFrequencies;
            pAnalysis.Run();

            string emsg = String.Empty;

            string vars = String.Empty;

            if (Parameters.Specifications.FirstVariableString != null)
            {
                vars = Parameters.Specifications.FirstVariableString;
            }

            // A null selection string counts as empty. The error is only recorded here and thrown
            // after cleanup at the end.
            if (vars == "")
            {
                emsg = ErrorMessages.VARIABLES_NOT_SELECTED;
            }
            else
            {
                STABasicStatistics.BasFrequencyTables Dialog = (STABasicStatistics.BasFrequencyTables) pAnalysis.Dialog;
                Dialog.set_Variables(vars);
                CaseWeight(pAnalysis, DataMiner, pThisNode, Input, Parameters.WeightVariable,
                           Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(pAnalysis, DataMiner, pThisNode, Input, Parameters.SelectionConditions,
                                    Parameters.Specifications.UsePreviousVariableSelection);

                // WtsSelected is overwritten from the weight state the analysis actually uses
                // after the weight and selection helpers run, so the stored spec follows the
                // analysis.
                Parameters.Specifications.WtsSelected = pAnalysis.CaseWeight.Enabled == true;

                if (Parameters.Specifications.WtsSelected == true)
                {
                    // Weighted moments are sent only when weights are on; otherwise weighting is
                    // switched off explicitly on the analysis.
                    Dialog.WeightedMoments = Parameters.Specifications.WghtdMomnts == true ? 1 : 0;
                }
                else
                {
                    pAnalysis.CaseWeight.Enabled = false;
                }
                
                // All six categorization flags are cleared first, so at most one is set to 1; a
                // method matching none of the branches leaves all six at 0.
                Dialog.AllDistinctValues = 0;
                Dialog.NoOfExactIntervals = 0;
                Dialog.NeatIntervalsAppNo = 0;
                Dialog.StepSize = 0;
                Dialog.IntegerCategories = 0;
                Dialog.SpecificGroupingCodesValues = 0;

                if (Parameters.Specifications.CategorizationMethod == CategorizationMethod.AllDistinctValues)
                {
                    Dialog.AllDistinctValues = 1;
                }
                else if (Parameters.Specifications.CategorizationMethod == CategorizationMethod.NumberofExactIntervals)
                {
                    Dialog.NoOfExactIntervals = 1;
                }
                else if (Parameters.Specifications.CategorizationMethod == CategorizationMethod.NeatIntervals)
                {
                    Dialog.NeatIntervalsAppNo = 1;
                }
                else if (Parameters.Specifications.CategorizationMethod == CategorizationMethod.StepSize)
                {
                    Dialog.StepSize = 1;
                }
                else if (Parameters.Specifications.CategorizationMethod == CategorizationMethod.IntegerCategories)
                {
                    Dialog.IntegerCategories = 1;
                }
                else if (Parameters.Specifications.CategorizationMethod == CategorizationMethod.SpecificGroupingCodes)
                {
                    Dialog.SpecificGroupingCodesValues = 1;
                }

                Dialog.AllDistinctValuesWithTextValues = Parameters.Specifications.DistinctValues_WithTextLabels == true ? 1 : 0;

                // The numeric settings for every method are sent regardless of which
                // categorization method is chosen.
                Dialog.ValueNoOfExactIntervals = Parameters.Specifications.Value_NumberofExactIntervals;
                Dialog.ValueNeatIntervalsAppNo = Parameters.Specifications.Value_NeatIntervals;
                Dialog.ValueStepSize = Parameters.Specifications.Value_StepSize;
                Dialog.ValueStartingFrom = Parameters.Specifications.Value_StartingAt;
                Dialog.StartingAtMinimum = Parameters.Specifications.StartingValue_AtMinimum == true ? 1 : 0;

                Dialog.IntegerCategoriesWithTextValues = Parameters.Specifications.IntCategories_WithTextLabels == true ? 1 : 0;


                // Codes are sent only when both flags are true, so a cancelled codes dialog or an
                // unset selection sends none.
                if (Parameters.Specifications.UseSpecificGroupingCodes == true && Parameters.Specifications.VarsSelected == true)
                {
                    Dialog.set_GroupingCodes(Parameters.Specifications.SpecificGroupingCodes as object);
                }

                // Pairwise deletion is used only for MDDeletion.Pairwise; every other value
                // selects casewise deletion.
                if (Parameters.Specifications.MDDeletionType == MDDeletion.Pairwise)
                {
                    Dialog.PairwiseDeletionOfMD = 1;
                    Dialog.CasewiseDeletionOfMD = 0;
                }
                else
                {
                    Dialog.CasewiseDeletionOfMD = 1;
                    Dialog.PairwiseDeletionOfMD = 0;
                }

                Dialog.CumulativeFrequencies = Parameters.Specifications.CumulativeFrequencies  == true? 1 : 0;
                Dialog.PercentagesRelativeFrequencies = Parameters.Specifications.PercentagesRelativeFrequencies == true ? 1 : 0;
                Dialog.CumulativePercentages = Parameters.Specifications.CumulativePercentages  == true? 1 : 0;
                Dialog.MinusCumulativePercentages = Parameters.Specifications.MinusCumulativePercentages  == true ? 1 : 0;
                Dialog.LogitTransformedProportions = Parameters.Specifications.LogitTransformedProportions == true ? 1 : 0;
                Dialog.ProbitTransformedProportions = Parameters.Specifications.ProbitTransformedProportions == true ? 1 : 0;

                // This option and the missing-data count below are written only when enabled;
                // otherwise the dialog keeps its own value.
                if (Parameters.Specifications.EnableNormalExpectedFrequencies == true)
                {
                    Dialog.NormalExpectedFrequencies = Parameters.Specifications.NormalExpectedFrequencies  == true? 1 : 0;
                }

                Dialog.MissingData = Parameters.Specifications.MissingData  == true? 1 : 0;

                if (Parameters.Specifications.EnableCountMissingDataAndNonSelectedCases == true)
                {
                    Dialog.MissingDataAndNonSelectedCases = Parameters.Specifications.MissingDataAndNonSelectedCases == true ? 1 : 0;
                }

                // The normality tests, and the plots further down, are requested only when
                // weighted moments are not in use.
                if (Parameters.Specifications.NotUsingWghtdMomnts == true)
                {
                    Dialog.KSTestMeanStddvKnown = Parameters.Specifications.KolmogorovSmirnov == true ? 1 : 0;
                    Dialog.LillieforsTest = Parameters.Specifications.LillieforsTest == true ? 1 : 0;
                    Dialog.ShapiroWilkWTest = Parameters.Specifications.ShapiroWilksWTest == true ? 1 : 0;
                }

                // The summary is fetched when it is wanted as a result, as the downstream
                // document, or both.
                if (Parameters.Specifications.SummaryFrequencyTables || Parameters.OutputDocumentType == FrequencyTablesOutputDocumentTypes.scFrequencyTables)
                {
                    object Res = Dialog.Summary;

                    if (Parameters.OutputDocumentType == FrequencyTablesOutputDocumentTypes.scFrequencyTables)
                    {
                        // Finds the position of OutputVariable in the selection. For example, "A B
                        // C" with OutputVariable "B" gives 1, so item 2 is taken. A null
                        // OutputVariable gives 0, and a name not in the list gives 3.
                        int nIoVariable = 0;

                        if (Parameters.OutputVariable != null)
                        {
                            string[] variableList = VariablesStringToArray(Parameters.Specifications.FirstVariableString);

                            foreach (var str in variableList)
                            {
                                if (Parameters.OutputVariable == str)
                                    break;

                                nIoVariable++;
                            }
                        }

                        object output = null;

                        // The +1 maps the zero-based position to the collection's one-based index.
                        // A position at or past Count leaves output null, which is still passed
                        // on.
                        if (nIoVariable < ((StaDocuments) Res).Count)
                            output = ((StaDocuments)Res)[nIoVariable + 1];

                        ppOutputData = ModelBase.GenerateDownstreamDoc(output);
                    }

                    if (Parameters.Specifications.SummaryFrequencyTables == true)
                    {
                        pResultsDocs.Add(Res);
                    }

                    Res = null;
                }

                if (Parameters.Specifications.Histograms == true)
                {
                    pResultsDocs.Add(Dialog.Histograms);
                }

                // The output type holds one value, so at most one of the two branches assigns
                // ppOutputData; any other type leaves it null.
                if (Parameters.Specifications.DescriptiveStatistics || Parameters.OutputDocumentType == FrequencyTablesOutputDocumentTypes.scSummaryDescriptives)
                {
                    object Res = Dialog.DescriptiveStatistics;

                    if (Parameters.OutputDocumentType == FrequencyTablesOutputDocumentTypes.scSummaryDescriptives)
                    {
                        ppOutputData = ModelBase.GenerateDownstreamDoc(Res);
                    }
                    
                    if (Parameters.Specifications.DescriptiveStatistics == true)
                    {
                        pResultsDocs.Add(Res);
                    }

                    Res = null;
                }

                if (Parameters.Specifications.NotUsingWghtdMomnts == true)
                {
                    if (Parameters.Specifications.BoxAndWhiskerPlot == true)
                    {
                        // The box-whisker type is set as the results option before the plot is
                        // requested.
                        Dialog.ResultsOption = (int)Parameters.Specifications.BoxWhiskerType;
                        pResultsDocs.Add(Dialog.BoxWhiskerPlot);
                    }

                    if (Parameters.Specifications.NormalPPlots == true)
                    {
                        pResultsDocs.Add(Dialog.NormalProbabilityPlots);
                    }

                    if (Parameters.Specifications.HalfNormalPPlots == true)
                    {
                        pResultsDocs.Add(Dialog.HalfNormalProbabilityPlots);
                    }

                    if (Parameters.Specifications.DetrendedNormalPPlots == true)
                    {
                        pResultsDocs.Add(Dialog.DetrendedNormalProbabilityPlots);
                    }

                    if (Parameters.Specifications.TestsForNormality == true)
                    {
                        pResultsDocs.Add(Dialog.TestsForNormality);
                    }
                }


                // Requires both the enabling flag and a confirmed pick from the 3D dialog. The
                // stored names are turned back into indexes on the input data source and joined
                // into a two-list variable string.
                if (Parameters.Specifications.Enable3DHistograms == true && Parameters.Specifications.ThreeDHistogramsAndBivariateDistributions == true)
                {
                    Dialog.ResultsVariables =  Funcs.VariablesStringFromKeysLists(
                    VariableNamesToVariableIndexes(Parameters.Specifications._3DHistogramsFirstList, Input.DataSource, false),
                    VariableNamesToVariableIndexes(Parameters.Specifications._3DHistogramsSecondList, Input.DataSource, false));

                    pResultsDocs.Add(Dialog.BivariateDistributionHistogram);
                }
            }

            // Keeps the analysis reachable until this point, then forces a collection and waits
            // for finalizers so COM wrappers created during the run are finalized before
            // returning.
            GC.KeepAlive(pAnalysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (emsg != "")
            {
                // The error is raised only after cleanup, with the E_FAIL code, so a missing
                // selection still releases the analysis.
                throw new COMException(emsg, ComExceptionCodes.E_FAIL);
            }
        }
        #endregion
    }
}
