/*
 * A COM-visible data-mining node that sets up and runs a 3D range plot analysis on the training
 * input dataset. Edit shows a WPF dialog bound to a copy of the parameters and keeps that copy
 * only on OK. While that dialog is open, its command handlers open native variable-selection
 * dialogs through DataMinerHelper and write the chosen variables back into the specifications.
 * ExecuteModelBase later reads the stored specifications, maps each list index onto the matching
 * property of a STATISTICA RangePlot3D dialog, and adds the resulting graphs to the results
 * collection.
 */
using Window = System.Windows.Window;
using System;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Controls;


#region DataMining_Usings 
using STATISTICADataMiner;
using STATISTICA;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
#endregion


namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// The Guid here must stay identical to the string returned by CLSID below, since both identify
    /// the same COM class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
       System.Runtime.InteropServices.Guid("c9e2a3ec-3d45-11d4-9ff4-00c04fa0d540"),
       System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RangePlots3D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, IRangePlots3DModel
    {
        /// <summary>
        /// Keeps the input index in one place so both selection handlers request the same dataset.
        /// </summary>
        private static class STATISTICADataMiningFactory
        {
            // Input ids start at 1; the training dataset is the node's first input.
            public enum InputDatasetIndices { inputDatasetTraining = 1 }
        }

        /// <summary>
        /// Hides the base Parameters with a typed view of the shared _Parameters field. The
        /// getter's cast throws if _Parameters holds a different type, while null passes through
        /// unchanged.
        /// </summary>
        private new AlreRen.DataMinerNodes.ViewModel.RangePlots3D Parameters
        {
            get { return ((AlreRen.DataMinerNodes.ViewModel.RangePlots3D)_Parameters); }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Returns a new default view model on every read, so callers get independent instances
        /// rather than a cached one.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.RangePlots3D(); }
        }


        /// <summary>
        /// Tells the data miner to place this node among analysis nodes.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
        }

        #region Dialog handlers

        /// <summary>
        /// Same GUID as the ComVisible attribute, in registry form with braces.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a3ec-3d45-11d4-9ff4-00c04fa0d540}"; }
        }



        /// <summary>
        /// Handles the "select variables" command for the three range variables (midpoint, max,
        /// min).
        /// </summary>
        public override void event_SelectVariables(object sender,
                            AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            // e.Parameters can arrive either as the specification object itself or as an object
            // exposing a Specifications property. IsSubclassOf is strict, so an exact
            // GraphsCommonSpecifications instance takes the reflection branch.
            Type type = e.Parameters.GetType();
            RangePlots3DSpec specifications;
            if (type.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                specifications = (AlreRen.DataMinerNodes.ViewModel.RangePlots3DSpec)(e.Parameters);
            }
            else
            {
                specifications = (AlreRen.DataMinerNodes.ViewModel.RangePlots3DSpec)(type.GetProperty("Specifications").GetValue(e.Parameters, null));
            }

            // Only needed as the out argument; its value is not read afterwards.
            bool bWasDatasetTransformed = false; // optional
            // With no connected input there are no variables to list, so an error is shown instead
            // of a dialog.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet InputData = null;
                // Any exception while reading the dataset structure is folded into the null case,
                // so the user sees one error message and the handler returns.
                try
                {
                    InputData = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, (short)STATISTICADataMiningFactory.InputDatasetIndices.inputDatasetTraining, out bWasDatasetTransformed);
                }
                catch (Exception)
                {                    
                    InputData = null;
                }

                if(InputData == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }              

                // The upper bound for each of the three variable lists.
                Int32 iNumVars = InputData.NumberOfVariables;               
                // The native dialog needs an owner HWND, taken from the WPF window that contains
                // the sender, so sender must be a FrameworkElement.
                IntPtr hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // Current selections seed the dialog and are passed by ref, so the dialog returns
                // the user's new picks in the same variables.
                object varSeriesDep = specifications.FirstVariableString;
                object varSeriesIndep = specifications.SecondVariableString;
                object varSeriesInde2p = specifications.ThirdVariableString;                
                // The loop reopens the dialog after every accepted but invalid selection. It ends
                // when the call returns false (the stored specs stay unchanged) or when a valid
                // selection breaks out.
                while (DataMinerHelper.VarSelDialog3(this.ThisNodePtr,
                        (Int16)STATISTICADataMiningFactory.InputDatasetIndices.inputDatasetTraining,
                                (Int32)hWnd,
                                 FLAGFOR_VARIABLE_DIALOG,
                                 true,
                                 null,
                                 Resource.ID_SELECT_RANGEPLOTS2DVARS,
                                 Resource.ID_MIDPOINT, (Int32)SMVariableSelectSettings.dmvsrGroup,
                                    1, iNumVars, ref varSeriesDep, //selected variables
                                 Resource.ID_MAX, (Int32)SMVariableSelectSettings.dmvsrGroup,
                                        1, iNumVars, ref varSeriesIndep, //selected variables
                                 Resource.ID_MIN, (Int32)SMVariableSelectSettings.dmvsrGroup,
                                       1, iNumVars, ref varSeriesInde2p)) //selected variables
                {
                    // Each list is counted separately so the three can be compared.
                    int iVarSeriesDep = NumberOfVariablesSpecifiedBy(varSeriesDep);
                    int iVarSeriesIndep = NumberOfVariablesSpecifiedBy(varSeriesIndep);
                    int iVarSeriesIndep2 = NumberOfVariablesSpecifiedBy(varSeriesInde2p);
                    // All three lists must hold the same number of variables, one max and one min
                    // per midpoint. For example, counts 2, 2 and 3 show this error and the dialog
                    // opens again.
                    if (iVarSeriesDep != iVarSeriesIndep || iVarSeriesDep != iVarSeriesIndep2)
                    {
                        ShowErrorMessage(Resource.ID_GRAPHS_NUMVARSLISTSAME);
                    }
                    else if (iVarSeriesDep > 0 && (iVarSeriesIndep > 0 && iVarSeriesDep > 0))
                    {
                        // Display settings are reset before the new variables are stored. The "as
                        // string" casts yield null for any non-string result.
                        specifications.ResetDisplayOnVariableSelection();
                        specifications.FirstVariableString = varSeriesDep as string;
                        specifications.SecondVariableString = varSeriesIndep as string;
                        specifications.ThirdVariableString = varSeriesInde2p as string;
                        break;
                    }
                    // Must select at least one input variable
                }
            }
            else
            {
                ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }


        /// <summary>
        /// Handles choosing the case-label variable. Here e carries the whole RangePlots3D view
        /// model, not only its specifications.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.RangePlots3D _v = (AlreRen.DataMinerNodes.ViewModel.RangePlots3D)((ViewModelEventArgs)e).Parameters;

            // Only needed as the out argument; its value is not read afterwards.
            bool bWasDatasetTransformed = false; // optional            
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)                               
            {                
                InputSpreadsheet InputData = null;
                // As in event_SelectVariables, a thrown exception is treated the same as a null
                // structure.
                try
                {
                    InputData = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, (short)STATISTICADataMiningFactory.InputDatasetIndices.inputDatasetTraining, out bWasDatasetTransformed);
                }
                catch (Exception)
                {
                    InputData = null;
                }

                if (InputData == null)
                {
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }


                Int32 iNoOfVars = InputData.NumberOfVariables;                
                // The current list seeds the dialog and is updated by ref.
                Object varSelectionList = _v.Specifications.CaseLabelVariableList;
                IntPtr hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                while (DataMinerHelper.VarSelDialog1(this.ThisNodePtr,
                    (Int16)STATISTICADataMiningFactory.InputDatasetIndices.inputDatasetTraining,
                    (Int32)hWnd, (short)1,
                    null, Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES,
                    1, 0, 1,
                    ref varSelectionList))                   
                {
                    // A null selection reopens the dialog rather than clearing the stored list.
                    if(varSelectionList == null)
                    {
                        continue;
                    }

                    // The dialog returns variable indexes; they are converted to names against the
                    // same InputData structure before storing.
                    Int32[] varSelIndexes = SupportFunctions.ConvertToArray<Int32>(varSelectionList);

                    _v.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(varSelIndexes, InputData, 0);
                    break;
                }
            }
            else
            {
                ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
       
        #endregion


        /// <summary>
        /// Edits a copy so that cancelling leaves Parameters untouched. Both out flags stay false
        /// unless the dialog returns true, and then both become true together.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Initialize inputs
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Make copy of parameters
            AlreRen.DataMinerNodes.ViewModel.RangePlots3D paramCopy = (AlreRen.DataMinerNodes.ViewModel.RangePlots3D)Parameters.CreateCopy();
            // wire commands
            paramCopy.WireCommands(this);

            // Open dialog
            AlreRen.DataMinerNodes.View.RangePlots3D win = new AlreRen.DataMinerNodes.View.RangePlots3D();
            // The dialog binds to paramCopy, and WireCommands connects its commands to this node's
            // handlers above.
            win.DataContext = paramCopy;

            // Show dialog
            var retVal = win.ShowDialog(HWNDParent, this); // this sets .DialogResult

            // Set value based on result
            if (retVal != null && (bool)retVal == true)
            {
                // The committed value is read back from DataContext, which is paramCopy unless the
                // dialog replaced it.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.RangePlots3D)win.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }


        #region Execution

        /// <summary>
        /// Builds and runs the range plot analysis from the stored parameters. ppOutputData stays
        /// null on every path, so the node produces graphs but no output dataset.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
                                  STATISTICADataMiner.DataMinerNode pThisNode,
                                  object inputDescriptorArray,
                                  global::STATISTICA.StaDocCollection pResultsDocs,
                                  out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // Initialize outputs
            ppOutputData = null;

            //check the input datasets
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                // A missing or non-array input means nothing is run.
                return;
            }

            // Only an array with exactly one element supplies a descriptor. Any other length
            // leaves it null, and that null is still passed to the analysis.
            global::STATISTICA.InputDescriptor inputDescriptor = null;
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // GetLowerBound is used because COM arrays need not start at index 0.
                inputDescriptor = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

#region FillVariables
            // Creates the 3D range plot analysis; its Dialog is cast to the RangePlot3D type to
            // reach the plot settings.
            global::STATISTICA.Analysis module = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.sc3dRangePlots, inputDescriptor);
            global::STATISTICA.RangePlot3D dlgmodule = (global::STATISTICA.RangePlot3D)module.Dialog;
            // The three variable lists are joined with " | ". With first "A", second "B" and third
            // "C" this gives "A " then "A  | B " then "A  | B  | C ".
            string vars = String.Format("{0} ", Parameters.Specifications.FirstVariableString);
            string vars_2 = String.Format("{0} | {1} ", vars, Parameters.Specifications.SecondVariableString);
            string vars_3 = String.Format("{0} | {1} ", vars_2, Parameters.Specifications.ThirdVariableString);
            dlgmodule.Variables = vars_3;
            // Weight and selection conditions are applied before the graph options, both honoring
            // UsePreviousVariableSelection.
            CaseWeight(module, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(module, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

          
            // Indexes 0 to 5 pick the graph type. Any other value leaves the analysis default.
            Int32 listIndex = Parameters.Specifications.GraphTypesIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_BOXES;
                    break;
                case (1):
                    dlgmodule.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_FLYING_BOXES;
                    break;
                case (2):
                    dlgmodule.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_COLUMNS;
                    break;
                case (3):
                    dlgmodule.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_LINES;
                    break;
                case (4):
                    dlgmodule.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_POINTS;
                    break;
                case (5):
                    dlgmodule.GraphType = global::STATISTICA.TypeOf3DSequentialPlot.TSP_RIBBONS;
                    break;
            }                    

           
            // Only the absolute flag picks RP_RANGE_ABS. Anything else, including false, picks RP_RANGE_REL.
            if(Parameters.Specifications.ModeRangeAbsolute == true)
            {
                dlgmodule.RangeValueMode = global::STATISTICA.ModeRange.RP_RANGE_ABS;
            }
            else
            {
                dlgmodule.RangeValueMode = global::STATISTICA.ModeRange.RP_RANGE_REL;
            }
            // Styles and title text are copied over without checks.
            dlgmodule.GraphStyle = Parameters.Specifications.UseGraphStyle;
            dlgmodule.DocumentStyle = Parameters.Specifications.UseDocumentStyle;
            dlgmodule.Options.Title = Parameters.Specifications.DisplayTitleText;

            if (Parameters.Specifications.HistDisplayDefaultTitle == true)
            {
                dlgmodule.Options.DisplayDefaultTitle = true;
            }
            else
            {
                dlgmodule.Options.DisplayDefaultTitle = false;
            }
            // Footnote text is sent only when the footnote is shown; otherwise the stored text is
            // ignored.
            if (Parameters.Specifications.HistDisplayFootnote == true)
            {
                dlgmodule.Options.DisplayDefaultFootnote = true;
                dlgmodule.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                dlgmodule.Options.DisplayDefaultFootnote = false;
            }

            // Indexes 0 to 3 pass straight through as the title position. Other values leave the
            // default.
            listIndex = Parameters.Specifications.TitleLocationIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.Options.TitlePosition = (global::STATISTICA.PositionOfTitle)0;
                    break;
                case (1):
                    dlgmodule.Options.TitlePosition = (global::STATISTICA.PositionOfTitle)1;
                    break;
                case (2):
                    dlgmodule.Options.TitlePosition = (global::STATISTICA.PositionOfTitle)2;
                    break;
                case (3):
                    dlgmodule.Options.TitlePosition = (global::STATISTICA.PositionOfTitle)3;
                    break;
            }               

            // Case label type: index 1 also sets the label variable from the stored names, while
            // index 2 maps to enum value 3, not 2.
            listIndex = Parameters.Specifications.CaseLabelTypeIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.CaseNumbers;
                    break;
                case (1):
                    dlgmodule.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.VariableText;
                    // Stored variable names are turned into a macro string, using the data miner
                    // and this node to resolve them.
                    dlgmodule.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case (2):
                    dlgmodule.Options.DisplayCaseLabels = (global::STATISTICA.CaseLabelType)3;
                    break;
            }

            if (Parameters.Specifications.HistDisplayCaseLabels == true)
            {
                dlgmodule.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                dlgmodule.Options.DisplayCaseLabelsOnOff = false;
            }

            if (Parameters.Specifications.HistDisplayTextLabels == true)
            {
                dlgmodule.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                dlgmodule.Options.DisplayTextValuesAsAxisValues = false;
            }

            // AxisTypesX already holds a ScaleType; only values 0 to 4 are forwarded, and anything
            // else leaves the X axis type unchanged.
            switch (Parameters.Specifications.AxisTypesX) // ScaleType
            {
                case ((global::STATISTICA.ScaleType)0):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.XAxis, (global::STATISTICA.ScaleType)0);
                    break;
                case ((global::STATISTICA.ScaleType)1):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.XAxis, (global::STATISTICA.ScaleType)1);
                    break;
                case ((global::STATISTICA.ScaleType)2):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.XAxis, (global::STATISTICA.ScaleType)2);
                    break;
                case ((global::STATISTICA.ScaleType)3):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.XAxis, (global::STATISTICA.ScaleType)3);
                    break;
                case ((global::STATISTICA.ScaleType)4):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.XAxis, (global::STATISTICA.ScaleType)4);
                    break;                
            }

            // Same mapping as for X, applied to the Y axis.
            switch (Parameters.Specifications.AxisTypesY) // ScaleType
            {
                case ((global::STATISTICA.ScaleType)0):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.YAxis, (global::STATISTICA.ScaleType)0);
                    break;
                case ((global::STATISTICA.ScaleType)1):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.YAxis, (global::STATISTICA.ScaleType)1);
                    break;
                case ((global::STATISTICA.ScaleType)2):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.YAxis, (global::STATISTICA.ScaleType)2);
                    break;
                case ((global::STATISTICA.ScaleType)3):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.YAxis, (global::STATISTICA.ScaleType)3);
                    break;
                case ((global::STATISTICA.ScaleType)4):
                    dlgmodule.Options.set_AxisType(global::STATISTICA.ScaleAxis.YAxis, (global::STATISTICA.ScaleType)4);
                    break;
            } 

            // The two other scale axes, 2 and 3, are always set to scale type 0 whatever the
            // specifications hold.
            dlgmodule.Options.set_AxisType((global::STATISTICA.ScaleAxis)2, (global::STATISTICA.ScaleType)0);
            dlgmodule.Options.set_AxisType((global::STATISTICA.ScaleAxis)3, (global::STATISTICA.ScaleType)0);

            // Index 0 selects Cartesian and 1 selects polar coordinates. Other values leave the
            // default.
            listIndex = Parameters.Specifications.CoordinateSystemIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.PlotCartesian;
                    break;
                case (1):
                    dlgmodule.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.PlotPolar;
                    break;
            }

            // Index 0 keeps the standard XY axis position and 1 reverses it.
            listIndex = Parameters.Specifications.XYAxisPositionIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.scAxisStandard;
                    break;
                case (1):
                    dlgmodule.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.scAxisReverse;
                    break;
            }

            // Indexes 0 to 2 pass straight through as the fit-expression option.
            listIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.Options.DisplayFitExpressionInTitle = (global::STATISTICA.FitExpressionOption)0;
                    break;
                case (1):
                    dlgmodule.Options.DisplayFitExpressionInTitle = (global::STATISTICA.FitExpressionOption)1;
                    break;
                case (2):
                    dlgmodule.Options.DisplayFitExpressionInTitle = (global::STATISTICA.FitExpressionOption)2;
                    break;
            }

            // Indexes 0 to 3 pass straight through as the polynomial order.
            listIndex = Parameters.Specifications.PolynomialOrderIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.Options.PolynomialOrder = (global::STATISTICA.PolynomialOrderType)0;
                    break;
                case (1):
                    dlgmodule.Options.PolynomialOrder = (global::STATISTICA.PolynomialOrderType)1;
                    break;
                case (2):
                    dlgmodule.Options.PolynomialOrder = (global::STATISTICA.PolynomialOrderType)2;
                    break;
                case (3):
                    dlgmodule.Options.PolynomialOrder = (global::STATISTICA.PolynomialOrderType)3;
                    break;
            }

            // Indexes 0 and 1 pass straight through as the log base.
            listIndex = Parameters.Specifications.LogBaseIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.Options.LogBase = (global::STATISTICA.LogOption)0;
                    break;
                case (1):
                    dlgmodule.Options.LogBase = (global::STATISTICA.LogOption)1;
                    break;
            }

            // The index is inverted against the flag: 0 shows the progress bar and 1 hides it.
            listIndex = Parameters.Specifications.DisplayProgressBarIndex; 
            switch (listIndex)
            {
                case (0):
                    dlgmodule.Options.DisplayProgressBar = true;
                    break;
                case (1):
                    dlgmodule.Options.DisplayProgressBar = false;
                    break;
            }
          
            // When sampling is on, HistAppxNumCases chooses between method 0 with a case count
            // (HistAppNumCases) and method 1 with a percentage (HistAppPercentCases). Only the
            // matching size setting is sent.
            if (Parameters.Specifications.HistSamplingEnable == true)
            {
                dlgmodule.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases == true)
                {
                    dlgmodule.Options.RandomSamplingMethod = (global::STATISTICA.MethodOfSubSampling)0;
                    dlgmodule.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    dlgmodule.Options.RandomSamplingMethod = (global::STATISTICA.MethodOfSubSampling)1;
                    dlgmodule.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                dlgmodule.Options.RandomSampling = false;
            }
#endregion


            // Execute the module and get the results list
            pResultsDocs.Add(dlgmodule.Graphs);
            // Keeps the analysis object reachable until its graphs have been added to the results.
            GC.KeepAlive(module);
            // Clean up the stubborn analysis dialog...
            GC.Collect();
            // The forced collection and the wait for finalizers let the runtime wrappers of the
            // COM analysis objects be finalized before the method returns.
            GC.WaitForPendingFinalizers();
        }
        #endregion
    }
}
