/*
 * Implements a data-mining node that draws a scatterplot from one input data source, using two
 * variable lists or, for graph types 2 and 4, three. Edit shows a WPF dialog bound to a copy of
 * the node's parameters, and the copy replaces Parameters only when the dialog is accepted. The
 * handlers below take a parameters object from their event arguments, read the input spreadsheet's
 * structure, open native selection dialogs and write the results into that object's
 * Specifications. ExecuteModelBase then reads Specifications setting by setting and maps stored
 * indexes and flags onto the scatterplot analysis dialog object. It adds the resulting graphs to
 * the results collection and returns no output data set.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Net.Http;

using System.Windows.Interop;
using System.Windows;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// Exposed to COM under the GUID given here. ClassInterfaceType.None means COM clients reach
    /// the class only through the interfaces it implements, not through a generated class
    /// interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a251-3d45-11d4-9ff4-00c04fa0d540")]
    public class ScatterPlot2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, ViewModel.Nodes.Graphs.IScatterPlot2DModel

    #region NodeProperties
    {
        /// <summary>
        /// Typed view of the base class's parameter slot. The getter casts base._Parameters, so it
        /// throws InvalidCastException if a different parameter type was stored there. Edit assigns
        /// it only after the dialog is accepted, and ExecuteModelBase reads every setting through
        /// it.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D Parameters
           
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D)base._Parameters;
            }
            set
            {
                base._Parameters = value;
            }
        }

        /// <summary>
        /// Builds a new default parameter object on every read instead of returning a cached one,
        /// so callers never share state with the node's current Parameters.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D();
            }
        }
        #endregion NodeProperties

        #region DataMinerNodeProperties

        /// <summary>
        /// Always reports the same placement value, whatever the parameters hold.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Holds the same identifier as the Guid attribute on the class, with braces added. Keep
        /// the two in step when changing either one.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a251-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }
        
        #endregion DataMinerNodeProperties
        
        #region EventHandlers
        /// <summary>
        /// Chooses the plotted variables. e.Parameters is either the specifications object itself
        /// or an object exposing it through a Specifications property, which is read by reflection.
        /// GraphTypesIndex 2 and 4 use a three-list dialog; every other index uses two lists.
        /// Specifications changes only after the user confirms a selection in which every list
        /// names at least one variable. Cancelling returns with the previous lists intact.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            var type = e.Parameters.GetType();
            AlreRen.DataMinerNodes.ViewModel.ScatterPlots2DSpec Specifications;
            // IsSubclassOf is false for an object of exactly GraphsCommonSpecifications type, so
            // such an object goes down the reflection branch.
            if (type.IsSubclassOf(typeof(ViewModel.GraphsCommonSpecifications)))
            {
                Specifications = (AlreRen.DataMinerNodes.ViewModel.ScatterPlots2DSpec)e.Parameters;
            }
            else 
            {
                // GetProperty returns null when no public Specifications property exists, and the
                // GetValue call then throws NullReferenceException. Callers must pass either a
                // specifications object or a wrapper that has this property.
                Specifications = (ViewModel.ScatterPlots2DSpec)type.GetProperty("Specifications").GetValue(e.Parameters, null);
            }
           
            bool bSplitInputDataByGroup;
            // Reading the structure needs input 1. With no input connected, control falls through
            // to the error message at the end of the method.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet spreadsheet;
                try
                {
                    // Any exception from reading the structure is caught and turned into null, so
                    // one error message covers both a throw and a null result.
                    spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSplitInputDataByGroup);
                }
                catch(Exception )
                {
                    spreadsheet = null;
                }
                if (spreadsheet == null)
                {
                    ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int NoOfVariables = spreadsheet.NumberOfVariables;
                // sender must be a FrameworkElement inside a WPF Window, otherwise the cast
                // throws. That window's handle, truncated to int, owns the native dialog, so the
                // dialog opens over the editor.
                var hwnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                object refFirstVariableNamesString;
                object refSecondVariableNamesString;
                // Two-list path for every graph type except 2 and 4, which ExecuteModelBase maps
                // to Regular3D and Weighted3D.
                if (Specifications.GraphTypesIndex != 2 && Specifications.GraphTypesIndex != 4)
                {
                    // The refs start with the current strings, so the dialog opens on the previous
                    // selection, and they come back holding the user's choice.
                    refFirstVariableNamesString = Specifications.FirstVariableString;
                    refSecondVariableNamesString = Specifications.SecondVariableString;
                    // Reopens the dialog while either list specifies zero variables. For example,
                    // confirming with an empty Y list shows the dialog again.
                    do
                    {
                        // The three numbers after each label differ only in their last value: 1
                        // for the X list and the spreadsheet's variable count for the Y list. A
                        // false return means the dialog was dismissed, so the method exits without
                        // touching Specifications.
                        if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hwnd, FLAGFOR_VARIABLE_DIALOG, true, null, Support.Resource.ID_SELECT_SCATTERPLOTS2DVARS, Support.Resource.ID_XLABEL, 0, 1, 1, ref refFirstVariableNamesString, Support.Resource.ID_YLABEL, 0, 1, NoOfVariables, ref refSecondVariableNamesString))
                        {
                            return;
                        }
                    }
                    while (NumberOfVariablesSpecifiedBy(refFirstVariableNamesString) <= 0 || NumberOfVariablesSpecifiedBy(refSecondVariableNamesString) <= 0);
                    // Display settings are reset before the new strings are stored. The `as
                    // string` casts yield null if the dialog returned a non-string value.
                    Specifications.ResetDisplayOnVariableSelection();
                    Specifications.FirstVariableString = refFirstVariableNamesString as string;
                    Specifications.SecondVariableString = refSecondVariableNamesString as string;
                    return;
                }
                // Three-list path for indexes 2 and 4. The third list also opens on its previously
                // saved value.
                refFirstVariableNamesString = Specifications.FirstVariableString;
                refSecondVariableNamesString = Specifications.SecondVariableString;
                object refThirdVariableNamesString = Specifications.ThirdVariableString;
                string _thirdVariableString;
                // Only the third list's label differs between the two graph types: ID_WEIGHTVARS
                // for index 4 and ID_RIGHTY for index 2.
                if (Specifications.GraphTypesIndex == 4)
                {
                    _thirdVariableString = Support.Resource.ID_WEIGHTVARS;
                }
                else
                {
                    _thirdVariableString = Support.Resource.ID_RIGHTY;
                }
                // Same retry rule as the two-list path, but all three lists must be non-empty
                // before any of them is saved.
                do
                {
                    if (
                        !DataMinerHelper.VarSelDialog3(ThisNodePtr,
                            1,
                            (int) hwnd,
                            FLAGFOR_VARIABLE_DIALOG, true, null
                            ,Support.Resource.ID_3DSCATTERPLOTSTITLE, Support.Resource.ID_XVariables, 0, 1, 1, ref refFirstVariableNamesString,
                            Support.Resource.ID_LEFTY, 0, 1, NoOfVariables, ref refSecondVariableNamesString,
                            _thirdVariableString, 0, 1, NoOfVariables, ref refThirdVariableNamesString))
                    {
                        return;
                    }
                }
                while (NumberOfVariablesSpecifiedBy(refFirstVariableNamesString) <= 0 ||
                       NumberOfVariablesSpecifiedBy(refSecondVariableNamesString) <= 0 ||
                       NumberOfVariablesSpecifiedBy(refThirdVariableNamesString) <= 0);
                // All three strings are written together after the reset, so Specifications never
                // holds a mix of old and new lists.
                Specifications.ResetDisplayOnVariableSelection();
                Specifications.FirstVariableString = refFirstVariableNamesString as string;
                Specifications.SecondVariableString = refSecondVariableNamesString as string;
                Specifications.ThirdVariableString = refThirdVariableNamesString as string;
                return;
            }
            // Reached only when no input data source is connected.
            ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            return;
        }

        
        /// <summary>
        /// Edits the multiple-subset conditions through a native helper that works on the input
        /// spreadsheet. The stored condition text seeds the helper. A non-empty result replaces
        /// that text, creating the MultipleSubsetCondition object on first use, while an empty or
        /// null result removes the object. e must be a ViewModelEventArgs whose Parameters is this
        /// node's parameter type, otherwise the casts throw.
        /// </summary>
        public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D _parameters = (AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool bSplitInputDataByGroup;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet spreadsheet;
                try
                {
                    spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSplitInputDataByGroup);
                }
                catch (Exception)
                {
                    spreadsheet = null;
                }
                if (spreadsheet == null)
                {
                    ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // Starts as an empty string rather than null when no conditions exist yet, so the
                // helper always receives a string.
                object refMultSubsetConditions = "";
                if (_parameters.Specifications.MultipleSubsets != null)
                {
                    refMultSubsetConditions = _parameters.Specifications.MultipleSubsets.TextFileString;
                }
                // The helper takes all three values by reference. Only the condition text is read
                // back; the view and palette values it returns are dropped.
                object refView = spreadsheet;
                object refColorPalette = "";
                SupportFunctions.MultSubsetDataMinerNode(ref refView, ref refMultSubsetConditions, ref refColorPalette);
                // The result is cast to string, so the helper must return a string or null. For
                // example, a returned "" sets MultipleSubsets to null, and ExecuteModelBase then
                // writes no subset conditions.
                if (refMultSubsetConditions != null && (string)refMultSubsetConditions != "")
                {
                    if (_parameters.Specifications.MultipleSubsets == null)
                    {
                        _parameters.Specifications.MultipleSubsets = new ViewModel.MultipleSubsetCondition();
                    }
                    _parameters.Specifications.MultipleSubsets.TextFileString = (string)refMultSubsetConditions;
                }
                else
                {
                    _parameters.Specifications.MultipleSubsets = null;
                }
                
            }
            else
            {
               ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
        
        /// <summary>
        /// Chooses the variable used for case labels. The dialog returns variable indexes, which
        /// are converted to names against the current spreadsheet before being stored.
        /// ExecuteModelBase turns those names back into a macro string when CaseLabelTypeIndex is
        /// 1.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D _parameters = (AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D)((ViewModel.ViewModelEventArgs)e).Parameters;
            bool bSplitInputDataByGroup;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet spreadsheet;
                try
                {
                    spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bSplitInputDataByGroup);
                }
                catch (Exception)
                {
                    spreadsheet = null;
                }
                if (spreadsheet == null)
                {
                    ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int NoOfVariables = spreadsheet.NumberOfVariables;
                object refCaseLabelVariableList = _parameters.Specifications.CaseLabelVariableList;
                var hwnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // Repeats until the dialog returns a non-null list. A false return cancels and
                // leaves CaseLabelVariableList as it was.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Support.Resource.ID_SELECTVARIABLES, Support.Resource.ID_SELECTVARIABLES, 1, 0, 1, ref refCaseLabelVariableList))
                    {
                        return;
                    }
                }
                while (refCaseLabelVariableList == null);
                // ConvertToArray<int> reads the dialog result as integer variable indexes, which
                // are then translated to names with this spreadsheet.
                var vars  = SupportFunctions.ConvertToArray<int>(refCaseLabelVariableList);
                var NoOfVars = vars.Length;
                _parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(vars, spreadsheet);

            }
            else
            {
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
        #endregion EventHandlers

        #region ButtonEvents
        /// <summary>
        /// Edits a copy so that cancelling leaves the node unchanged. The copy is wired to this
        /// node, set as the DataContext of a modal dialog owned by HWNDParent, and adopted only on
        /// acceptance. Both out flags are false on cancel and true on accept, even if nothing was
        /// changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // CreateCopy gives the dialog its own object, so changes made while it is open land on
            // the copy and not on the live Parameters.
            var newParameters = (AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D)Parameters.CreateCopy();
            newParameters.WireCommands(this);

            var dlg = new AlreRen.DataMinerNodes.View.ScatterPlot2D();
            dlg.DataContext = newParameters;
            bool? ret = dlg.ShowDialog(HWNDParent, this);

            // ShowDialog returns a nullable bool, and both null and false count as cancel.
            if (ret.HasValue && ret.Value == true)
            {
                // The DataContext is read back rather than newParameters; they are the same object
                // unless the dialog replaced its DataContext.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.ScatterPlot2D)dlg.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        
        
        #endregion ButtonEvents

        #region Execution
        /// <summary>
        /// Runs the node. It creates the scatterplot analysis on the single input, copies the
        /// settings from Parameters.Specifications onto the analysis dialog object, and adds the
        /// graphs to pResultsDocs. ppOutputData stays null on every path, so no data set flows
        /// downstream. Switches on stored indexes ignore values outside their cases, leaving that
        /// dialog setting as the analysis created it.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // inputDescriptorArray arrives as an object. Null or a non-array returns early with no
            // graph; BaseType is System.Array for every array type.
            if (inputDescriptorArray == null || (inputDescriptorArray.GetType().BaseType != typeof(System.Array)))
            {
                return;
            }
            // The descriptor is used only when exactly one input is present. It is read at
            // GetLowerBound(0) so arrays that do not start at index 0 also work. With zero or two
            // inputs, descriptor is null and the analysis is created without one.
            global::STATISTICA.InputDescriptor descriptor = (((int)(((System.Array)(inputDescriptorArray)).Length) == 1) ? ((global::STATISTICA.InputDescriptor)(((System.Array)(inputDescriptorArray)).GetValue(((System.Array)(inputDescriptorArray)).GetLowerBound(0)))) : null);
            // The analysis object owns the dialog object configured below. GC.KeepAlive at the end
            // keeps it reachable while its dialog and graphs are in use.
            global::STATISTICA.Analysis AnalysisObj = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.sc2dScatterplots, descriptor);
            global::STATISTICA.Scatterplots2D ScatterplotsDlg = ((global::STATISTICA.Scatterplots2D)(AnalysisObj.Dialog));
            // Joins the lists with " | ". For example, first "1", second "2-4" and third "5" give
            // firstVarString "1 ", then secondVarString "1  | 2-4 ", then the three-list form "1
            // | 2-4  | 5 ". The double spaces come from each part's trailing space.
            string firstVarString = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            string secondVarString = string.Format("{0} | {1} ", firstVarString, Parameters.Specifications.SecondVariableString);
            // The same two-list or three-list split as in event_SelectVariables: only indexes 2
            // and 4 send a third list.
            if (Parameters.Specifications.GraphTypesIndex != 2 && Parameters.Specifications.GraphTypesIndex != 4)
            {
                ScatterplotsDlg.Variables = secondVarString;
            }


            else
            {
                string thirdVarString = string.Format("{0} | {1} ", secondVarString, Parameters.Specifications.ThirdVariableString);
                ScatterplotsDlg.Variables = thirdVarString;
            }
            // Case weight and selection conditions are applied to the analysis before the graph
            // options. Both take the UsePreviousVariableSelection flag from the specifications.
            CaseWeight(AnalysisObj, DataMiner, pThisNode, descriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(AnalysisObj, DataMiner, pThisNode, descriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
            var selIndex = Parameters.Specifications.GraphTypesIndex;
            // Maps the stored combo index to a graph type. For example, 4 becomes Weighted3D, and
            // an index above 6 leaves GraphType unset.
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.GraphType = global::STATISTICA.TypeOfScatterPlot.Plain2D; break;
                case 1: ScatterplotsDlg.GraphType = global::STATISTICA.TypeOfScatterPlot.BoxPlot; break;
                case 2: ScatterplotsDlg.GraphType = global::STATISTICA.TypeOfScatterPlot.Regular3D; break;
                case 3: ScatterplotsDlg.GraphType = global::STATISTICA.TypeOfScatterPlot.Spectral3D; break;
                case 4: ScatterplotsDlg.GraphType = global::STATISTICA.TypeOfScatterPlot.Weighted3D; break;
                case 5: ScatterplotsDlg.GraphType = global::STATISTICA.TypeOfScatterPlot.PlainXYY; break;
                case 6: ScatterplotsDlg.GraphType = global::STATISTICA.TypeOfScatterPlot.BasicStats; break;
            }

            // For index 6 (BasicStats) the fit is forced to NoFit and FitTypeIndex is ignored. For
            // every other graph type, FitTypeIndex 0 to 9 selects the fit.
            if (Parameters.Specifications.GraphTypesIndex == 6)
            {
                ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.NoFit;
            }
            else
            {
                selIndex = Parameters.Specifications.FitTypeIndex;
                switch (selIndex)
                {
                    case 0: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.NoFit; break;
                    case 1: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.Linear; break;
                    case 2: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.Polynomial; break;
                    case 3: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.Log; break;
                    case 4: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.Exponential; break;
                    case 5: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.Power; break;
                    case 6: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.MedianFit; break;
                    case 7: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.FirstOrderFitRobust; break;
                    case 8: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.RollingAverageFit; break;
                    case 9: ScatterplotsDlg.FitType = global::STATISTICA.TypeOfFit.LOWESS; break;
                }
            }
            // R-square is shown only when both RSquare and EnableRSquare are set; either one alone
            // turns it off.
            if (Parameters.Specifications.RSquare && Parameters.Specifications.EnableRSquare)
            {
                ScatterplotsDlg.DisplayRSquare = true;
            }
            else
            {
                ScatterplotsDlg.DisplayRSquare = false;
            }
            if (Parameters.Specifications.CorrAndP)
            {
                ScatterplotsDlg.DisplayCorrelationAndP = true;
            }
            else
            {
                ScatterplotsDlg.DisplayCorrelationAndP = false;
            }
            if (Parameters.Specifications.RegressionFitEq)
            {
                ScatterplotsDlg.DisplayRegressionEquation = true;
            }
            else
            {
                ScatterplotsDlg.DisplayRegressionEquation = false;
            }
            //ellipse(s)
            if (Parameters.Specifications.EllipseOff)
            {
                // The ellipse flags are tested in the order Off, Normal, Range, and the first true
                // one wins. If none is set, Ellipse and its coefficient keep their prior values.
                // The coefficient is sent only for Normal and Range.
                ScatterplotsDlg.Ellipse = global::STATISTICA.EllipseOption.NoEllipse;
            }
            else if (Parameters.Specifications.EllipseNormal)
            {
                ScatterplotsDlg.Ellipse = global::STATISTICA.EllipseOption.NormalEllipse;
                ScatterplotsDlg.EllipseCoefficient = Parameters.Specifications.EllipseCoefficientNumUpDown;
            }
            else if (Parameters.Specifications.EllipseRange)
            {
                ScatterplotsDlg.Ellipse = global::STATISTICA.EllipseOption.Range;
                ScatterplotsDlg.EllipseCoefficient = Parameters.Specifications.EllipseCoefficientNumUpDown;
            }
            //regression band(s)
            if (Parameters.Specifications.RegressionBandsOff)
            {
                // As with ellipses, Off is checked first, then Confidence, then Prediction. The
                // level value is shared by both band kinds and is not sent when bands are off or
                // no flag is set.
                ScatterplotsDlg.RegressionBands = global::STATISTICA.RegressionBandOption.NoBands;
            }
            else if (Parameters.Specifications.RegressionBandsConfidence)
            {
                ScatterplotsDlg.RegressionBands = global::STATISTICA.RegressionBandOption.Confidence;
                ScatterplotsDlg.RegressionBandsLevel = Parameters.Specifications.RegressionBandConfidenceNumUpDown;
            }
            else if (Parameters.Specifications.RegressionBandsPrediction)
            {
                ScatterplotsDlg.RegressionBands = global::STATISTICA.RegressionBandOption.Prediction;
                ScatterplotsDlg.RegressionBandsLevel = Parameters.Specifications.RegressionBandConfidenceNumUpDown;
            }
            //mutiple subsets
            if (Parameters.Specifications.MultipleSubsetSelectionOn)
            {
                // Conditions are written only when a stored set exists and its Conditions is
                // non-null; the loop itself reads MultipleSubsetConditionsArray.
                ScatterplotsDlg.EnableMultipleSubsets = true;
                if (Parameters.Specifications.MultipleSubsets != null && Parameters.Specifications.MultipleSubsets.Conditions != null)
                {
                    // i is the slot number and advances for every entry, even one whose type
                    // matches neither branch, so slots follow array positions. For example, types
                    // [OneWayCondition, other, CumulativeCaseNumber] fill slots 0 and 2 and leave
                    // slot 1 untouched.
                    int i = 0;
                    foreach (var mSubSetCondition in Parameters.Specifications.MultipleSubsets.MultipleSubsetConditionsArray)
                    {
                        // Condition-type subsets send their condition text, and case-number-type
                        // subsets send their case-number text.
                        if (mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.OneWayCondition || mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.CumulativeCondition)
                        {
                            ScatterplotsDlg.set_MultipleSubsetsType(i, mSubSetCondition.Type);
                            ScatterplotsDlg.set_MultipleSubsets(i, mSubSetCondition.ConditionInPlainString);
                        }
                        else if (mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.OneWayCaseNumber || mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.CumulativeCaseNumber)
                        {
                            ScatterplotsDlg.set_MultipleSubsetsType(i, mSubSetCondition.Type);
                            ScatterplotsDlg.set_MultipleSubsets(i, mSubSetCondition.CaseNumberInPlainString);
                        }
                        i++;
                    }
                }
            }
            else
            {
                ScatterplotsDlg.EnableMultipleSubsets = false;
            }
            if (Parameters.Specifications.HistOverlaid)
            {
                ScatterplotsDlg.OverlaidCat = true;
            }
            else
            {
                ScatterplotsDlg.OverlaidCat = false;
            }
            // Style settings are copied as they are, with no checks.
            ScatterplotsDlg.GraphStyle = Parameters.Specifications.UseGraphStyle;
            ScatterplotsDlg.DocumentStyle = Parameters.Specifications.UseDocumentStyle;
            // Category one is used only for graph type 0 (Plain2D). For any other type it is
            // disabled even when HistXCatOn is set.
            if (Parameters.Specifications.HistXCatOn && Parameters.Specifications.GraphTypesIndex == 0)
            {
                ScatterplotsDlg.CategoryOne.EnableCategory = true;
                if (Parameters.Specifications.XCategoryVariableList != null)
                {
                    // The stored names become a macro string for the current node, with a trailing
                    // space added as in the variables string.
                    string oneCategory = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));
                    ScatterplotsDlg.CategoryOne.Variable = oneCategory;
                }
                // The category mode flags are tested in a fixed order: interval, unique, number of
                // categories, boundaries, codes, subsets. The first true flag wins, and if none is
                // set CategoryType is left as it was.
                if (Parameters.Specifications.HistXCatIntMode)
                {
                    ScatterplotsDlg.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.Automatic;
                    if (Parameters.Specifications.HistXCatAuto)
                    {
                        ScatterplotsDlg.CategoryOne.AutoCategory = true;
                    }
                    else
                    {
                        ScatterplotsDlg.CategoryOne.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistXCatUnique)
                {
                    ScatterplotsDlg.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.UniquesCategory;
                    // The sort order is set only when one of the three sort flags is true.
                    if (Parameters.Specifications.HistXCatUnsorted)
                    {
                        ScatterplotsDlg.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatUnSorted;
                    }
                    else if (Parameters.Specifications.HistXCatAsc)
                    {
                        ScatterplotsDlg.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatAscending;
                    }
                    else if (Parameters.Specifications.HistXCatDesc)
                    {
                        ScatterplotsDlg.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatDescending;
                    }
                }
                else if (Parameters.Specifications.HistXCatCategories)
                {
                    ScatterplotsDlg.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.SpecifyNumberOfIntervals;
                    ScatterplotsDlg.CategoryOne.set_Categories(Parameters.Specifications.HistNumXCatCategories);
                }
                else if (Parameters.Specifications.HistXCatBoundaries)
                {
                    ScatterplotsDlg.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.SpecifyRange;
                    if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                    {
                        double _min = Parameters.Specifications.XCatBoundaryMin;
                        double _inv = Parameters.Specifications.XCatBoundaryInterval;
                        double _max = Parameters.Specifications.XCatBoundaryMax;
                        // Range form min/interval/max; for example 0, 5 and 100 give "0/5/100".
                        // string.Format uses the current culture, so 2.5 is written as "2,5" under
                        // a comma-decimal culture.
                        string _str = string.Format("{0}/{1}/{2}", _min, _inv, _max);
                        ScatterplotsDlg.CategoryOne.Boundary = _str;
                    }
                    else
                    {
                        // Otherwise the free-text boundary list is passed on unchanged.
                        ScatterplotsDlg.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                    }
                    // Index 0 selects lower boundaries; any other value selects upper.
                    if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                    {
                        ScatterplotsDlg.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.Lower;
                    }
                    else
                    {
                        ScatterplotsDlg.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.Upper;
                    }
                }
                else if (Parameters.Specifications.HistXCatCodes)
                {
                    ScatterplotsDlg.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.UseCodes;
                    // Codes for the X category come from FifthVariableCode.
                    ScatterplotsDlg.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                }
                else if (Parameters.Specifications.HistXCatSubsets)
                {
                    ScatterplotsDlg.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.MultipleSubsetsCategory;
                    // Uses the same slot numbering as the plot-level subsets: i follows the array
                    // position, including entries of other types.
                    if (Parameters.Specifications.XCatMultipleSubsets != null && Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        foreach (var mSubSetCondition in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.OneWayCondition || mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.CumulativeCondition)
                            {
                                ScatterplotsDlg.CategoryOne.set_MultipleSubsetsType(i, mSubSetCondition.Type);
                                ScatterplotsDlg.CategoryOne.set_MultipleSubsets(i, mSubSetCondition.ConditionInPlainString);
                            }
                            else if (mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.OneWayCaseNumber || mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.CumulativeCaseNumber)
                            {
                                ScatterplotsDlg.CategoryOne.set_MultipleSubsetsType(i, mSubSetCondition.Type);
                                ScatterplotsDlg.CategoryOne.set_MultipleSubsets(i, mSubSetCondition.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                // Disabled whenever the graph type is not 0 or HistXCatOn is false.
                ScatterplotsDlg.CategoryOne.EnableCategory = false;
            }
            // Category two mirrors category one setting for setting, using the Y-named settings
            // and SixthVariableCode. It too is enabled only for graph type 0.
            if (Parameters.Specifications.HistYCatOn && Parameters.Specifications.GraphTypesIndex == 0)
            {
                ScatterplotsDlg.CategoryTwo.EnableCategory = true;
                if (Parameters.Specifications.YCategoryVariableList != null)
                {
                    string oneCategory = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode));
                    ScatterplotsDlg.CategoryTwo.Variable = oneCategory;
                }
                if (Parameters.Specifications.HistYCatIntMode)
                {
                    ScatterplotsDlg.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.Automatic;
                    if (Parameters.Specifications.HistYCatAuto)
                    {
                        ScatterplotsDlg.CategoryTwo.AutoCategory = true;
                    }
                    else
                    {
                        ScatterplotsDlg.CategoryTwo.AutoCategory = false;
                    }
                }
                else if (Parameters.Specifications.HistYCatUnique)
                {
                    ScatterplotsDlg.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.UniquesCategory;
                    if (Parameters.Specifications.HistYCatUnsorted)
                    {
                        ScatterplotsDlg.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatUnSorted;
                    }
                    else if (Parameters.Specifications.HistYCatAsc)
                    {
                        ScatterplotsDlg.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatAscending;
                    }
                    else if (Parameters.Specifications.HistYCatDesc)
                    {
                        ScatterplotsDlg.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CatDescending;
                    }
                }
                else if (Parameters.Specifications.HistYCatCategories)
                {
                    ScatterplotsDlg.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.SpecifyNumberOfIntervals;
                    ScatterplotsDlg.CategoryTwo.set_Categories(Parameters.Specifications.HistNumYCatCategories);
                }
                else if (Parameters.Specifications.HistYCatBoundaries)
                {
                    ScatterplotsDlg.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.SpecifyRange;
                    if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                    {
                        double _min = Parameters.Specifications.YCatBoundaryMin;
                        double _inv = Parameters.Specifications.YCatBoundaryInterval;
                        double _max = Parameters.Specifications.YCatBoundaryMax;
                        string _str = string.Format("{0}/{1}/{2}", _min, _inv, _max);
                        ScatterplotsDlg.CategoryTwo.Boundary = _str;
                    }
                    else
                    {
                        ScatterplotsDlg.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                    }
                    if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                    {
                        ScatterplotsDlg.CategoryTwo.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.Lower;
                    }
                    else
                    {
                        ScatterplotsDlg.CategoryTwo.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.Upper;
                    }
                }
                else if (Parameters.Specifications.HistYCatCodes)
                {
                    ScatterplotsDlg.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.UseCodes;
                    ScatterplotsDlg.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                }
                else if (Parameters.Specifications.HistYCatSubsets)
                {
                    ScatterplotsDlg.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.MultipleSubsetsCategory;
                    if (Parameters.Specifications.YCatMultipleSubsets != null && Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                    {
                        int i = 0;
                        foreach (var mSubSetCondition in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                        {
                            if (mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.OneWayCondition || mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.CumulativeCondition)
                            {
                                ScatterplotsDlg.CategoryTwo.set_MultipleSubsetsType(i, mSubSetCondition.Type);
                                ScatterplotsDlg.CategoryTwo.set_MultipleSubsets(i, mSubSetCondition.ConditionInPlainString);
                            }
                            else if (mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.OneWayCaseNumber || mSubSetCondition.Type == global::STATISTICA.TypeOfSubset.CumulativeCaseNumber)
                            {
                                ScatterplotsDlg.CategoryTwo.set_MultipleSubsetsType(i, mSubSetCondition.Type);
                                ScatterplotsDlg.CategoryTwo.set_MultipleSubsets(i, mSubSetCondition.CaseNumberInPlainString);
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                ScatterplotsDlg.CategoryTwo.EnableCategory = false;
            }
            // The title text is written on every run, independent of the default-title flag that
            // follows.
            ScatterplotsDlg.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle)
            {
                ScatterplotsDlg.Options.DisplayDefaultTitle = true;
            }
            else
            {
                ScatterplotsDlg.Options.DisplayDefaultTitle = false;
            }
            // Footnote text is sent only together with DisplayDefaultFootnote set to true. When
            // the flag is off, only the display flag changes.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                ScatterplotsDlg.Options.DisplayDefaultFootnote = true;
                ScatterplotsDlg.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                ScatterplotsDlg.Options.DisplayDefaultFootnote = false;
            }
            // Title position indexes 0 to 3 map to top, bottom, center and overlaid. Other values
            // leave the position unset.
            selIndex = Parameters.Specifications.TitleLocationIndex;
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.Options.TitlePosition = global::STATISTICA.PositionOfTitle.TitleTop; break;
                case 1: ScatterplotsDlg.Options.TitlePosition = global::STATISTICA.PositionOfTitle.TitleBottom; break;
                case 2: ScatterplotsDlg.Options.TitlePosition = global::STATISTICA.PositionOfTitle.TitleCenter; break;
                case 3: ScatterplotsDlg.Options.TitlePosition = global::STATISTICA.PositionOfTitle.TitleOverlaid; break;
            }
            // Case label type 1 also needs the label variable: the names saved by
            // _Parameters__CaseLabelsVariableSelection are turned into a macro string here.
            selIndex = Parameters.Specifications.CaseLabelTypeIndex;
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.CaseNumbers; break;
                case 1:
                    ScatterplotsDlg.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.SpreadsheetVariables;
                    ScatterplotsDlg.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break;
                case 2: ScatterplotsDlg.Options.DisplayCaseLabels = global::STATISTICA.CaseLabelType.NoCaseLabels; break;
            }
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                ScatterplotsDlg.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                ScatterplotsDlg.Options.DisplayCaseLabelsOnOff = false;
            }
            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                ScatterplotsDlg.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                ScatterplotsDlg.Options.DisplayTextValuesAsAxisValues = false;
            }
            // Only the five listed scale types are passed for X; any other AxisTypesX value leaves
            // the X axis type unchanged. The Y switch that follows uses the same rule.
            switch (Parameters.Specifications.AxisTypesX)
            {
                case global::STATISTICA.ScaleType.Interval:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.X, global::STATISTICA.ScaleType.Interval);
                    break;
                case global::STATISTICA.ScaleType.Log10:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.X, global::STATISTICA.ScaleType.Log10);
                    break;
                case global::STATISTICA.ScaleType.NaturalLog:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.X, global::STATISTICA.ScaleType.NaturalLog);
                    break;
                case global::STATISTICA.ScaleType.Probability:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.X, global::STATISTICA.ScaleType.Probability);
                    break;
                case global::STATISTICA.ScaleType.ReciprocalProb:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.X, global::STATISTICA.ScaleType.ReciprocalProb);
                    break;
            }
            switch (Parameters.Specifications.AxisTypesY)
            {
                case global::STATISTICA.ScaleType.Interval:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.Y, global::STATISTICA.ScaleType.Interval);
                    break;
                case global::STATISTICA.ScaleType.Log10:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.Y, global::STATISTICA.ScaleType.Log10);
                    break;
                case global::STATISTICA.ScaleType.NaturalLog:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.Y, global::STATISTICA.ScaleType.NaturalLog);
                    break;
                case global::STATISTICA.ScaleType.Probability:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.Y, global::STATISTICA.ScaleType.Probability);
                    break;
                case global::STATISTICA.ScaleType.ReciprocalProb:
                    ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.Y, global::STATISTICA.ScaleType.ReciprocalProb);
                    break;
            }
            // The Z and R axes are always set to Interval, whatever the graph type.
            ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.Z, global::STATISTICA.ScaleType.Interval);
            ScatterplotsDlg.Options.set_AxisType(global::STATISTICA.ScaleAxis.R, global::STATISTICA.ScaleType.Interval);
            // Coordinate system, axis orientation, fit-expression placement, polynomial order and
            // log base all follow the same index mapping. Listed values set the option, and any
            // other value leaves it as it was.
            selIndex = Parameters.Specifications.CoordinateSystemIndex;
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.Cartesian; break;
                case 1:  ScatterplotsDlg.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.Polar; break;
            }
            selIndex = Parameters.Specifications.XYAxisPositionIndex;
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.VerticalOrientation; break;
                case 1: ScatterplotsDlg.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.HorizontalOrientation; break;
            }
            selIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.DoNotDisplay; break;
                case 1: ScatterplotsDlg.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.DisplayInTitle; break;
                case 2: ScatterplotsDlg.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.DisplayInFootnote; break;
            }
            // The polynomial order is written even when the chosen fit type is not Polynomial.
            selIndex = Parameters.Specifications.PolynomialOrderIndex;
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.LinearFit; break;
                case 1: ScatterplotsDlg.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.QuadraticFit; break;
                case 2: ScatterplotsDlg.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.CubicFit; break;
                case 3: ScatterplotsDlg.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.QuarticFit; break;
            }
            selIndex = Parameters.Specifications.LogBaseIndex;
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.Options.LogBase = global::STATISTICA.LogOption.BaseE; break;
                case 1: ScatterplotsDlg.Options.LogBase = global::STATISTICA.LogOption.Base10; break;
            }
            // Index 0 shows the progress bar and 1 hides it; other values leave it unchanged.
            selIndex = Parameters.Specifications.DisplayProgressBarIndex;
            switch (selIndex)
            {
                case 0: ScatterplotsDlg.Options.DisplayProgressBar = true; break;
                case 1: ScatterplotsDlg.Options.DisplayProgressBar = false; break;
            }
            // When sampling is on, HistAppxNumCases chooses a fixed sample size (HistAppNumCases);
            // otherwise a percentage (HistAppPercentCases) is used. Only the value for the chosen
            // method is sent.
            if (Parameters.Specifications.HistSamplingEnable)
            {
                ScatterplotsDlg.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases)
                {
                    ScatterplotsDlg.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.SampleSize;
                    ScatterplotsDlg.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                }
                else
                {
                    ScatterplotsDlg.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.SampleProportion;
                    ScatterplotsDlg.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                ScatterplotsDlg.Options.RandomSampling = false;
            }
            // The graphs collection is the node's only result; ppOutputData remains null.
            pResultsDocs.Add(ScatterplotsDlg.Graphs);
            // KeepAlive keeps AnalysisObj reachable up to this point, so its dialog and graphs
            // stay valid while they are read. The forced collection and the wait for pending
            // finalizers then let unreferenced objects, including COM wrappers, be finalized
            // before the method returns.
            GC.KeepAlive(AnalysisObj);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion Execution
    }
}
