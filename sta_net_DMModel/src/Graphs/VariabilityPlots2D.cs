/*
 * Implements a COM-visible data-mining node that configures and runs a variability plot analysis
 * on one input dataset. Edit shows the settings dialog on a copy of the node's parameters and
 * adopts that copy only when the dialog returns true. The public handlers run from that dialog:
 * they open the host's variable, subset, code, case-label and boundary dialogs, and write each
 * result back into the specification object they are given. ExecuteModelBase reads the stored
 * parameters, maps each saved index or flag onto the VariabilityPlot dialog of a new analysis,
 * configures every grouping factor in order, and adds the resulting graphs to the results
 * collection.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The Guid in this attribute and the string returned by CLSID are the same value, so changing
    /// one without the other makes the two disagree.
    /// </summary>
    [ComVisible(true), Guid("c9e2a46a-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class VariabilityPlots2D : GraphsModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.Graphs.IVariabilityPlots2DModel
    {
        /// <summary>
        /// Typed view over the base class's parameter object; the getter throws
        /// InvalidCastException if the base holds any other parameter type.
        /// </summary>
        private ViewModel.VariabilityPlots2D Parameters
        {
            get
            {
                return (ViewModel.VariabilityPlots2D)base._Parameters;
            }
            set
            {
                base._Parameters = value;
            }
        }
        /// <summary>
        /// Builds a fresh, unshared parameter object on every read.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get { return new ViewModel.VariabilityPlots2D(); }
        }
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        public String CLSID
        {
            get { return "{c9e2a46a-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Lets the user pick the dependent and grouping variable lists, reopening the dialog until
        /// both lists are non-empty; cancelling at any point leaves the specification untouched.
        /// </summary>
        public override void event_SelectVariables(Object sender, ViewModel.ViewModelEventArgs e)
        {
            Type t = e.Parameters.GetType();
            ViewModel.VariabilityPlots2DSpec tempSpecs;
            // IsSubclassOf is false for GraphsCommonSpecifications itself, so only derived types
            // are cast directly and every other type is read through its Specifications property.
            if (t.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                tempSpecs = (ViewModel.VariabilityPlots2DSpec)e.Parameters;
            }
            else
            {
                // The parameters object must expose a public property named Specifications holding
                // a VariabilityPlots2DSpec, or this lookup fails.
                tempSpecs = (ViewModel.VariabilityPlots2DSpec)t.GetProperty("Specifications").GetValue(e.Parameters, null);
            }
            bool bIsData2;
            // With no connected input source there is nothing to choose from, so the same
            // structure error is shown as for a failed read.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet spInputSpreadsheet;
                try
                {
                    // An exception from the read is turned into null so that both failure modes
                    // reach the single error message below.
                    spInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsData2);
                }
                catch (Exception)
                {
                    spInputSpreadsheet = (InputSpreadsheet)null;
                }
                if (spInputSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int iTotalInputVars = spInputSpreadsheet.NumberOfVariables;

                // The selection dialog is parented to the WPF window that contains the control
                // which raised the event.
                IntPtr hwndFromObject = (IntPtr)new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // Copied into object variables because VarSelDialog2 takes them by ref; the
                // specification is written only after a confirmed selection.
                object oFirstVarString = tempSpecs.FirstVariableString;
                object oSecondVarString = tempSpecs.SecondVariableString;

                // A false return means the user cancelled, so the method leaves; a true return
                // with either list empty opens the dialog again with the current strings.
                do
                {
                    if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, (short)1, (int)hwndFromObject, FLAGFOR_VARIABLE_DIALOG, true,
                        null, Resource.ID_SELECT_VARIABILITYPLOTS2DVARS, Resource.ID_DEPENDENTVARS_TITLE, (short)2, (short)1, iTotalInputVars,
                        ref oFirstVarString, Resource.ID_GROUPINGVARIABLES, (short)1, 1, 7, ref oSecondVarString))
                    {
                        return;
                    }
                } while (NumberOfVariablesSpecifiedBy(oFirstVarString) <= 0 || NumberOfVariablesSpecifiedBy(oSecondVarString) <= 0);

                // Reached only once both lists hold at least one variable, so the reset always
                // goes together with a new, complete selection.
                tempSpecs.ResetDisplayOnVariableSelection();
                // The as-casts store null if the dialog hands back something other than a string.
                tempSpecs.FirstVariableString = oFirstVarString as string;
                tempSpecs.SecondVariableString = oSecondVarString as string;
            }
            else
            {
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Edits the multiple-subset condition text of the factor being edited through the host's
        /// subset dialog and stores the outcome on TempObject.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            ViewModel.VariabilityPlots2D specs = (ViewModel.VariabilityPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool bIsData2;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet spInputSpreadsheet;
                try
                {
                    spInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsData2);
                }
                catch (Exception)
                {
                    spInputSpreadsheet = (InputSpreadsheet)null;
                }
                if (spInputSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // Starts from an empty string when no subset condition exists yet, so the dialog
                // opens with no conditions.
                object oStringMS = "";
                if (specs.Specifications.TempObject.MultipleSubsets != null)
                {
                    oStringMS = specs.Specifications.TempObject.MultipleSubsets.TextFileString;
                }
                // Boxed into an object because the support call takes every argument by ref.
                object passMS = spInputSpreadsheet;
                object varsMulSubsetString = "";

                SupportFunctions.MultSubsetDataMinerNode(ref passMS, ref oStringMS, ref varsMulSubsetString);

                // A non-empty result is stored, creating the condition object on first use; a null
                // or empty result means no subsets remain, so the condition object is dropped
                // rather than kept with empty text.
                if (oStringMS != null && (string)oStringMS != "")
                {
                    if (specs.Specifications.TempObject.MultipleSubsets == null)
                    {
                        specs.Specifications.TempObject.MultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    }
                    specs.Specifications.TempObject.MultipleSubsets.TextFileString = (string)oStringMS;
                }
                else
                {
                    specs.Specifications.TempObject.MultipleSubsets = null;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Opens the host's code-selection dialog for the factor variable of the item being edited
        /// and stores the chosen codes as SecondVariableCode.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            InputDescriptor passData = (InputDescriptor)null;
            ViewModel.VariabilityPlots2D specs = (ViewModel.VariabilityPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool bIsData2;
            passData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bIsData2);
            try
            {
                DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsData2);
            }
            catch (Exception) { }
            string TempCodes = specs.Specifications.TempObject.SecondVariableCode;
            Window parent = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr windowIntPtr = (IntPtr)new WindowInteropHelper(parent).Handle;
            string[] First = new string[1];
            int CountIndex = 0;
            foreach (ViewModel.DisplayFactorsList item in specs.Specifications.ItemCollection)
            {
                if (CountIndex == specs.Specifications.GroupingVariableIndexSelected)
                {
                    First[0] = item.FactorVariable;
                    break;
                }
                ++CountIndex;
            }
            int[] First1;

            // The factor variable name must resolve to at least one column index; an empty result
            // is raised as an exception so that it and any lookup failure share one message.
            try
            {
                First[0] = specs.Specifications.TempObject.FactorVariable;
                First1 = VariableNamesToVariableIndexes(First, passData.DataSource, false);
                if (First1 == null || First1.Length == 0)
                {
                    throw new Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.DependetVariableNotSelected);
                }
            }
            catch (Exception ex)
            {
                // The message is the invalid-selection resource text, a newline, and then the
                // specific reason.
                string sError = string.Format("{0}\n{1}", AlreRen.DataMinerNodes.Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parent, sError);
                return;
            }

            SupportFunctions.Populate<int>(new int[First1.Length], 2);
            // One sort option per resolved variable, so its length always matches First1.
            int[] SortOptions = new int[First1.Length];
            SupportFunctions.Populate<int>(SortOptions, 500);
            // TempCodes starts from the saved codes and is replaced only when the dialog returns
            // true; cancelling keeps the previous codes.
            if (DataMinerHelper.CodesSelectionDialog(this.ThisNodePtr, (short)1, (Int32)windowIntPtr,
                Resource.ID_DEPENDENTCODESLECTION_TITLE, (short)0, (Object)First1, (Object)1, (Object)SortOptions, Int32.MinValue, Int32.MaxValue,
                ref TempCodes))
            {
                specs.Specifications.TempObject.SecondVariableCode = TempCodes;
            }
        }

        /// <summary>
        /// Validates the boundary settings of the boundary dialog and closes that dialog with a
        /// true result only when they pass; any failure shows a message and leaves the dialog open.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            ViewModel.VariabilityPlots2D specs = (ViewModel.VariabilityPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            string temp = string.Format("{0} / {1} / {2}", specs.Specifications.TempObject.BoundaryMin, specs.Specifications.TempObject.BoundaryInterval, specs.Specifications.TempObject.BoundaryMax);
            string stBoundaryString = specs.Specifications.TempObject.BoundaryText;


            if (specs.Specifications.TempObject.SpecifyBoundaryRange)
            {
                // Only min greater than max is rejected, so equal min and max pass.
                if (specs.Specifications.TempObject.BoundaryMin > specs.Specifications.TempObject.BoundaryMax)
                {
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // In free-text mode at least some text is required before the tokens are checked.
                if (string.IsNullOrEmpty(stBoundaryString))
                {
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Line breaks are read as spaces, so values on separate lines stay separate tokens.
                stBoundaryString = stBoundaryString.Replace("\n", " ").Replace("\r", " ");
                // Splitting on single spaces makes empty tokens wherever spaces repeat; the check
                // inside the loop skips them.
                string[] BoundaryValues = stBoundaryString.Split(' ');
                // Both start at zero, but firstVariable skips the order test for the first number,
                // so a negative first value is accepted.
                double CurrentValue = 0.0F, PreviousValue = 0.0F;
                bool firstVariable = true;

                // Trimming happens after the split, so it changes only the text that is saved, not
                // the tokens being checked.
                stBoundaryString = stBoundaryString.Trim();
                foreach (String s in BoundaryValues)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Accepts optional signs, digits, a decimal point and an exponent; each
                        // token still has to pass Double.TryParse in the current culture.
                        if (!Regex.IsMatch(s, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(s, out CurrentValue))
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Only a strict decrease fails, so repeats pass: "1 2 2 5" is accepted and
                        // "3 1" shows the ascending-order error.
                        if (CurrentValue < PreviousValue && !firstVariable)
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        PreviousValue = CurrentValue;
                        firstVariable = false;
                    }
                }
                // Saves the trimmed text with its line breaks already turned into spaces, so
                // "1\n2\n5" is stored as "1 2 5".
                specs.Specifications.TempObject.BoundaryText = stBoundaryString;
            }
            // If no owning window is found, the values are still saved in free-text mode but
            // nothing is closed.
            Window parent = ModelBase.FindParent<Window>((FrameworkElement)sender);
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
            
        }
        /// <summary>
        /// Opens the boundary dialog bound to the same parameters object the calling dialog uses,
        /// not a copy, so edits made there show up directly in the caller's data.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            ViewModel.VariabilityPlots2D parameters = (ViewModel.VariabilityPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            Window owner = ModelBase.FindParent<Window>((FrameworkElement)sender);

            View.WindowBaseForNode window = new View.VariabilityBoundary()
            {
                DataContext = parameters,
                Owner = owner
            };

            window.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Lets the user choose the case-label variable and stores it by name rather than by column
        /// index.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            ViewModel.VariabilityPlots2D specs = (ViewModel.VariabilityPlots2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool bIsData2;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet spInputSpreadsheet;
                try
                {
                    spInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsData2);
                }
                catch (Exception)
                {
                    spInputSpreadsheet = (InputSpreadsheet)null;
                }
                if (spInputSpreadsheet == null)
                {
                    ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int totalinputvars = spInputSpreadsheet.NumberOfVariables;
                object oInputVarsString = specs.Specifications.CaseLabelVariableList;
                IntPtr hwndFromObject = (IntPtr)new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // A false return is a cancel; a true return with a null selection opens the dialog
                // again.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, (short)1, (Int32)hwndFromObject, (short)1,
                        null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES, (short)1, (short)0, (short)1,
                        ref oInputVarsString))
                    {
                        return;
                    }
                } while (oInputVarsString == null);

                // The dialog returns column indexes, which are converted to names before they are
                // stored.
                int[] arrInputvars = SupportFunctions.ConvertToArray<Int32>(oInputVarsString);
                int iLength = arrInputvars.Length;
                specs.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(arrInputvars, spInputSpreadsheet, 0);
            }
            else
            {
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }
        /// <summary>
        /// Both out flags stay false unless the dialog returns true, in which case both become
        /// true.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Editing a copy means a cancelled dialog discards all changes, including those made
            // by the handlers above.
            ViewModel.VariabilityPlots2D _tempParameters = (ViewModel.VariabilityPlots2D)this.Parameters.CreateCopy();
            // The copy, not the stored parameters, is wired to this node and bound to the window.
            _tempParameters.WireCommands(this);

            View.VariabilityPlots2D window = new View.VariabilityPlots2D();
            window.DataContext = _tempParameters;

            bool? dialogResult = window.ShowDialog(HWNDParent, this);


            // A null result, a window closed without a result, counts as a cancel.
            if (dialogResult.HasValue && dialogResult.Value == true)
            {
                // The bound copy becomes the node's stored parameters.
                Parameters = (ViewModel.VariabilityPlots2D)window.DataContext;

                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        /// <summary>
        /// Builds a variability plot analysis on the input, copies every stored setting onto its
        /// dialog, and adds the graphs to the results; ppOutputData is always null, so no output
        /// dataset is produced.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
           StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Every array type has System.Array as its base type, so any array passes and every
            // other object makes the method return with nothing produced.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
                return;

            InputDescriptor inputDesc = null;

            // Only exactly one descriptor is used; with zero or several, inputDesc stays null and
            // the analysis is created with null. GetLowerBound is read because the array need not
            // start at index 0.
            if (((System.Array)inputDescriptorArray).Length == 1)
                inputDesc = (InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));

            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.VariabilityPlotsIdentifier, inputDesc);
            VariabilityPlot box = (VariabilityPlot)analysis.Dialog;
            // Each variable string is passed with one trailing space appended.
            string depVars = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            string groupVars = string.Format("{0} ", Parameters.Specifications.SecondVariableString);
            box.DependentVariable = depVars;
            box.GroupingVariables = groupVars;

            // Case weight and selection conditions are applied to the analysis before the plot
            // options are set, and both receive the UsePreviousVariableSelection flag.
            CaseWeight(analysis, DataMiner, pThisNode, inputDesc, this.Parameters.WeightVariable, this.Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, inputDesc, this.Parameters.SelectionConditions, this.Parameters.Specifications.UsePreviousVariableSelection);

            // Indexes 0 to 3 select the plot type; any other value leaves the analysis's own
            // setting in place, and the index switches below follow the same rule.
            int selection = ((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).TypeRawBox;
            switch (selection)
            {
                case 0:
                    box.Type = global::STATISTICA.TypeOfVariabilityPlot.TypeOfVariabilityBoxPlot;
                    break;
                case 1:
                    box.Type = global::STATISTICA.TypeOfVariabilityPlot.TypeOfVariabilityWhisker;
                    break;
                case 2:
                    box.Type = global::STATISTICA.TypeOfVariabilityPlot.TypeOfVariabilityFloatingBar;
                    break;
                case 3:
                    box.Type = global::STATISTICA.TypeOfVariabilityPlot.TypeOfVariabilitySupportingBar;
                    break;
                default:
                    break;
            }
            selection = ((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).IdentifyFactorsIndex;
            switch (selection)
            {
                case 0:
                    box.IdentifyLastFactors = global::STATISTICA.TypeOfLastFactorsIdentify.TypeOfLastFactorsIdentifyNumber;
                    break;
                case 1:
                    box.IdentifyLastFactors = global::STATISTICA.TypeOfLastFactorsIdentify.TypeOfLastFactorsIdentifyMaximum;
                    break;
                case 2:
                    box.IdentifyLastFactors = global::STATISTICA.TypeOfLastFactorsIdentify.TypeOfLastFactorsIdentifySpecified;
                    break;
                case 3:
                    box.IdentifyLastFactors = global::STATISTICA.TypeOfLastFactorsIdentify.TypeOfLastFactorsIdentifyOff;
                    break;
                default:
                    break;
            }

            // The jitter width is written only for the continuous and categorical modes; turning
            // jitter off leaves the width unchanged.
            selection = ((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).JitterIndex;
            switch (selection)
            {
                case 0:
                    box.Jitter = BoxJitterOption.BoxJitterOff;
                    break;
                case 1:
                    box.Jitter = BoxJitterOption.BoxJitterContinuous;
                    box.JitterWidth = ((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).JitterWidthNumUpDown;
                    break;
                case 2:
                    box.Jitter = BoxJitterOption.BoxJitterCategorical;
                    box.JitterWidth = ((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).JitterWidthNumUpDown;
                    break;
                default:
                    break;
            }

            // Each case writes the midpoint and only that midpoint's box and whisker types and
            // coefficients; cases 0 and 2 use the mean with coefficients 1.0 and 2.0, cases 1 and
            // 3 the median with 25.0 and 1.0. The other midpoint's settings are left as they were.
            selection = ((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).MeanMedianIndex;
            switch (selection)
            {
                case 0:
                    box.MiddlePointValue = MidPoint.Mean;
                    box.MeanBoxValue = MeanBoxValueType.MeanConfidenceInterval;
                    box.MeanWhiskerValue = MeanWhiskerValueType.MeanPlusMinusStandardErrors;
                    box.set_BoxCoefficient(MidPoint.Mean, 1.0);
                    box.set_WhiskerCoefficient(MidPoint.Mean, 2.0);
                    break;
                case 1:
                    box.MiddlePointValue = MidPoint.Median;
                    box.MedianBoxValue = MedianBoxValueType.MedianQuartiles;
                    box.MedianWhiskerValue = MedianWhiskerValueType.MedianMinMax;
                    box.set_BoxCoefficient(MidPoint.Median, 25.0);
                    box.set_WhiskerCoefficient(MidPoint.Median, 1.0);
                    break;
                case 2:
                    box.MiddlePointValue = MidPoint.Mean;
                    box.MeanBoxValue = MeanBoxValueType.MeanPlusMinusStandardErrors;
                    box.MeanWhiskerValue = MeanWhiskerValueType.MeanPlusMinusStandardErrors;
                    box.set_BoxCoefficient(MidPoint.Mean, 1.0);
                    box.set_WhiskerCoefficient(MidPoint.Mean, 2.0);
                    break;
                case 3:
                    box.MiddlePointValue = MidPoint.Median;
                    box.MedianBoxValue = MedianBoxValueType.MedianConfidenceInterval;
                    box.MedianWhiskerValue = MedianWhiskerValueType.MedianMinPlusMinusQuartile;
                    box.set_BoxCoefficient(MidPoint.Median, 25.0);
                    box.set_WhiskerCoefficient(MidPoint.Median, 1.0);
                    break;
                default:
                    break;
            }

            if (((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).PutBoxesAroundFactorGroups)
            {
                box.PutBoxesAroundFactorLabel = true;
            }
            else
            {
                box.PutBoxesAroundFactorLabel = false;
            }

            if (((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).ShowOverallMeanMedian)
            {
                box.ShowGrandMeans = true;
            }
            else
            {
                box.ShowGrandMeans = false;
            }

            // Replication is one more than the number of factor items, so two items give 3; when
            // the flag is off the property is not written at all.
            if (((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).Replication)
            {
                int i = Parameters.Specifications.ItemCollection.Count();
                box.Replication = i + 1;
            }

            if (((AlreRen.DataMinerNodes.ViewModel.VariabilityPlots2DSpec)Parameters.Specifications).DisplayEmptyCells)
            {
                box.DisplayEmptyCells = true;
            }
            else
            {
                box.DisplayEmptyCells = false;
            }

            // Factor slots are numbered from 1 while the variable array is indexed from 0, so the
            // third item uses Factors[3] and arrVars[2]; the modes that read arrVars need
            // SecondVariableString to name at least as many variables as there are items.
            int tempInt = 1;
            foreach (ViewModel.DisplayFactorsList item in Parameters.Specifications.ItemCollection)
            {
                box.set_Connect(tempInt, item.ConnectMeansMedians);
                box.set_DisplayVerticalLine(tempInt, item.DisplayVerticalLines);
                box.set_PutBoxAroundGroup(tempInt, item.PutBoxesAroundGroups);
                box.set_ShowGroupMeans(tempInt, item.ShowGroupMeansMedians);
                box.Factors[tempInt].EnableCategory = true;
                // The first flag that is set, in the order integer mode, unique values,
                // categories, boundaries, subsets, codes, decides the category type; an item with
                // no flag set only has its category enabled.
                if (item.XIntervalsIntegerMode1)
                {
                    box.Factors[tempInt].CategoryType = TypeOfCategory.TypeOfCategoryIntegerMode;
                    string[] arrVars = this.VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                    box.Factors[tempInt].Variable = arrVars[tempInt - 1];
                    box.Factors[tempInt].AutoCategory = true;
                }
                else if (item.XIntervalsUniqueValues1)
                {
                    box.Factors[tempInt].CategoryType = TypeOfCategory.TypeOfCategoryUniqueValues;
                    string[] arrVars = this.VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                    // Unique-values mode passes the variable as a macro string with a trailing
                    // space, while integer mode and categories pass the plain name.
                    string tempString = string.Format("{0} ", VariableNamesToMacroString(new string[] { arrVars[tempInt - 1] }, DataMiner, pThisNode));
                    box.Factors[tempInt].Variable = tempString;
                    // If none of the three sort flags is set, the factor keeps its existing sort
                    // order.
                    if (item.XUnsorted)
                    {
                        box.Factors[tempInt].CatUniqueSort = CatUniqueSortOrder.CatUniqueSortOrderUnsorted;
                    }
                    else if (item.XAsc)
                    {
                        box.Factors[tempInt].CatUniqueSort = CatUniqueSortOrder.CatUniqueSortOrderAscending;
                    }
                    else if (item.XDesc)
                    {
                        box.Factors[tempInt].CatUniqueSort = CatUniqueSortOrder.CatUniqueSortOrderDescending;
                    }
                }
                else if (item.XIntervalsCategories1)
                {
                    box.Factors[tempInt].CategoryType = TypeOfCategory.TypeOfCategoryCategories;
                    string[] arrVars = this.VariablesStringToArray(Parameters.Specifications.SecondVariableString);
                    box.Factors[tempInt].Variable = arrVars[tempInt - 1];
                    box.Factors[tempInt].Categories = item.XCategories;
                }
                else if (item.XIntervalsBoundaries1)
                {
                    box.Factors[tempInt].CategoryType = TypeOfCategory.TypeOfCategoryBoundaries;
                    // Range mode writes one string such as "0 / 5 / 20" for min 0, interval 5 and
                    // max 20, and also sets the boundary type on CategoryOne; otherwise the stored
                    // boundary text is passed as is.
                    if (item.SpecifyBoundaryRange)
                    {
                        box.CategoryOne.CategoryType = TypeOfCategory.TypeOfCategoryBoundaries;
                        string tempString = string.Format("{0} / {1} / {2}", item.BoundaryMin, item.BoundaryInterval, item.BoundaryMax);
                        box.Factors[tempInt].Boundary = tempString;
                    }
                    else
                    {
                        box.Factors[tempInt].Boundary = item.BoundaryText;
                    }
                }
                else if (item.XIntervalsSubsets1)
                {
                    box.Factors[tempInt].CategoryType = TypeOfCategory.TypeOfCategorySubsets;
                    if (item.MultipleSubsets != null && item.MultipleSubsets.Conditions != null)
                    {
                        // count advances for every condition, including types not handled below,
                        // so each slot number matches the condition's position in the list.
                        int count = 0;

                        foreach (ViewModel.SubsetSelectionCondition condition in item.MultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            // Subset-type conditions pass their expression text, case-number types
                            // pass their case-number text.
                            if (condition.Type == TypeOfSubset.TypeOfSpecifiedSubset || condition.Type == TypeOfSubset.TypeOfInSubset)
                            {
                                box.Factors[tempInt].set_MultipleSubsetsType(count, condition.Type);
                                box.Factors[tempInt].set_MultipleSubsets(count, condition.ConditionInPlainString);
                            }
                            else if (condition.Type == TypeOfSubset.TypeOfCaseNumber || condition.Type == TypeOfSubset.TypeOfInCaseNumber)
                            {
                                box.Factors[tempInt].set_MultipleSubsetsType(count, condition.Type);
                                box.Factors[tempInt].set_MultipleSubsets(count, condition.CaseNumberInPlainString);
                            }
                            count++;
                        }
                    }
                }
                else if (item.XIntervalsCodes1)
                {
                    // The codes are those chosen through the code-selection handler above.
                    box.Factors[tempInt].CategoryType = TypeOfCategory.TypeOfCategoryCodes;
                    box.Factors[tempInt].Codes = item.SecondVariableCode;
                }
                ++tempInt;
            }

            // The title text is always written, even when the default title is switched on below.
            box.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                box.Options.DisplayDefaultTitle = true;
            }
            else
            {
                box.Options.DisplayDefaultTitle = false;
            }

            // The footnote text is written only when the footnote is switched on; otherwise the
            // previous text stays in place.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                box.Options.DisplayDefaultFootnote = true;
                box.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                box.Options.DisplayDefaultFootnote = false;
            }

            selection = Parameters.Specifications.TitleLocationIndex;
            switch (selection)
            {
                case 0:
                    box.Options.TitlePosition = PositionOfTitle.TitleIsLeft;
                    break;
                case 1:
                    box.Options.TitlePosition = PositionOfTitle.TitleIsCentered;
                    break;
                case 2:
                    box.Options.TitlePosition = PositionOfTitle.TitleIsRight;
                    break;
                case 3:
                    box.Options.TitlePosition = PositionOfTitle.TitleIsHidden;
                    break;
                default:
                    break;
            }

            // A case-label variable is resolved to a macro string only for index 1; the other
            // label types do not read the variable list.
            selection = Parameters.Specifications.CaseLabelTypeIndex;
            switch (selection)
            {
                case 0:
                    box.Options.DisplayCaseLabels = CaseLabelType.CaseLabelValue;
                    break;
                case 1:
                    box.Options.DisplayCaseLabels = CaseLabelType.CaseLabelVariable;
                    box.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2:
                    box.Options.DisplayCaseLabels = CaseLabelType.CaseLabelNumber;
                    break;
                default:
                    break;
            }

            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                box.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                box.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                box.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                box.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Each case passes on the value it matched; a ScaleType not listed leaves the X axis
            // setting untouched, and the Y switch works the same way.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case ScaleType.ScaleTypeAutomatic:
                    box.Options.set_AxisType(ScaleAxis.ScaleXAxis, ScaleType.ScaleTypeAutomatic);
                    break;
                case ScaleType.ScaleTypeNoAxis:
                    box.Options.set_AxisType(ScaleAxis.ScaleXAxis, ScaleType.ScaleTypeNoAxis);
                    break;
                case ScaleType.ScaleTypeNormalAxis:
                    box.Options.set_AxisType(ScaleAxis.ScaleXAxis, ScaleType.ScaleTypeNormalAxis);
                    break;
                case ScaleType.ScaleTypeLogarithmicAxis:
                    box.Options.set_AxisType(ScaleAxis.ScaleXAxis, ScaleType.ScaleTypeLogarithmicAxis);
                    break;
                case ScaleType.ScaleTypeProbabilityAxis:
                    box.Options.set_AxisType(ScaleAxis.ScaleXAxis, ScaleType.ScaleTypeProbabilityAxis);
                    break;
            }

            switch (Parameters.Specifications.AxisTypesY)
            {
                case ScaleType.ScaleTypeAutomatic:
                    box.Options.set_AxisType(ScaleAxis.ScaleYAxis, ScaleType.ScaleTypeAutomatic);
                    break;
                case ScaleType.ScaleTypeNoAxis:
                    box.Options.set_AxisType(ScaleAxis.ScaleYAxis, ScaleType.ScaleTypeNoAxis);
                    break;
                case ScaleType.ScaleTypeNormalAxis:
                    box.Options.set_AxisType(ScaleAxis.ScaleYAxis, ScaleType.ScaleTypeNormalAxis);
                    break;
                case ScaleType.ScaleTypeLogarithmicAxis:
                    box.Options.set_AxisType(ScaleAxis.ScaleYAxis, ScaleType.ScaleTypeLogarithmicAxis);
                    break;
                case ScaleType.ScaleTypeProbabilityAxis:
                    box.Options.set_AxisType(ScaleAxis.ScaleYAxis, ScaleType.ScaleTypeProbabilityAxis);
                    break;
            }

            // The Z and other axes are always set to automatic, whatever the stored settings are.
            box.Options.set_AxisType(ScaleAxis.ScaleZAxis, ScaleType.ScaleTypeAutomatic);
            box.Options.set_AxisType(ScaleAxis.ScaleOtherAxis, ScaleType.ScaleTypeAutomatic);

            selection = Parameters.Specifications.CoordinateSystemIndex;
            switch (selection)
            {
                case 0:
                    box.Options.CoordinateSystem = PlotCoordinate.CoordinateCartesian;
                    break;
                case 1:
                    box.Options.CoordinateSystem = PlotCoordinate.CoordinatePolar;
                    break;
                default:
                    break;
            }

            selection = Parameters.Specifications.XYAxisPositionIndex;
            switch (selection)
            {
                case 0:
                    box.Options.XYAxisPosition = PlotOrientation.PlotVertical;
                    break;
                case 1:
                    box.Options.XYAxisPosition = PlotOrientation.PlotHorizontal;
                    break;
                default:
                    break;
            }

            selection = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (selection)
            {
                case 0:
                    box.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayFitExpressionOff;
                    break;
                case 1:
                    box.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayFitExpressionInSubtitle;
                    break;
                case 2:
                    box.Options.DisplayFitExpressionInTitle = FitExpressionOption.DisplayFitExpressionInPolynomial;
                    break;
                default:
                    break;
            }

            selection = Parameters.Specifications.PolynomialOrderIndex;
            switch (selection)
            {
                case 0:
                    box.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrderLinear;
                    break;
                case 1:
                    box.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrderParabolic;
                    break;
                case 2:
                    box.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrderCubic;
                    break;
                case 3:
                    box.Options.PolynomialOrder = PolynomialOrderType.PolynomialOrderDegree4;
                    break;
                default:
                    break;
            }

            selection = Parameters.Specifications.LogBaseIndex;
            switch (selection)
            {
                case 0:
                    box.Options.LogBase = LogOption.Base10;
                    break;
                case 1:
                    box.Options.LogBase = LogOption.BaseNatural;
                    break;
                default:
                    break;
            }

            // Index 0 turns the progress bar on and index 1 turns it off.
            selection = Parameters.Specifications.DisplayProgressBarIndex;
            switch (selection)
            {
                case 0:
                    box.Options.DisplayProgressBar = true;
                    break;
                case 1:
                    box.Options.DisplayProgressBar = false;
                    break;
                default:
                    break;
            }

            // With sampling on, exactly one of the two limits is written: a case count or a
            // percentage, chosen by HistAppxNumCases.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                box.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    box.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximateNumberCases;
                    box.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    box.Options.RandomSamplingMethod = MethodOfSubSampling.ApproximatePercentageCases;
                    box.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                box.Options.RandomSampling = false;
            }

            // The plot's graphs are handed to the results collection, which is this node's only
            // output.
            pResultsDocs.Add(box.Graphs);

            // KeepAlive keeps the analysis reachable until this point, so it cannot be collected
            // while its dialog object is still in use; the forced collection and finalizer wait
            // then release any COM wrappers that are no longer referenced before the method
            // returns.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
