/*
 * A data-miner node that builds 2D line plots of case profiles. Edit shows a WPF dialog bound to a
 * copy of the node's parameters and keeps that copy only when the dialog returns true. The two
 * variable-selection handlers read the structure of the first input, run the host's
 * variable-selection dialog, and write the chosen variables back into the specification they were
 * handed. ExecuteModelBase starts a case line plot analysis on the single input, copies each
 * specification setting onto the analysis dialog, mostly by index-to-enum switches, and adds the
 * resulting graphs to the results collection.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.Graphs
{
	using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
	using AlreRen.DataMinerNodes.Model.Support;
	using System.Windows.Interop;
	using System.Windows;
	using System;
	using System.Runtime.Serialization.Formatters;
	using STATISTICA;
	using STATISTICADataMiner;
	using System.Runtime.InteropServices;
	using AlreRen.DataMinerNodes.ViewModel;
	using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
	using AlreRen.DataMinerNodes.View;

	/// <summary>
	/// LinePlotsCaseProfiles2D
	/// </summary>
	[ComVisible(true)]
	[Guid("c9e2a3fb-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]

	public class LinePlotsCaseProfiles2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, ILinePlotsCaseProfiles2DModel
	{	

		/// <summary>
		/// Typed view over the base class's _Parameters field: the getter casts, so it throws
		/// InvalidCastException if that field holds any other view model type. The setter stores
		/// the reference without copying.
		/// </summary>
		private AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2D Parameters
		{
			get { return (AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2D)_Parameters; }
			set { _Parameters = value; }
		}

		public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
		{
			// Each read builds a new default view model, so callers get a fresh instance and never
			// the node's current settings.
			get {return new AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2D();}
		}

		/// <summary>
		/// Declared with new, so it hides the inherited member: only code that accesses the node
		/// through this class sees the analysis placement.
		/// </summary>
		public new STATISTICADataMiner.DMNodePlacement Placement
		{
			get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
		}

		public new string CLSID
		{
			// The same GUID as the Guid attribute on the class, written in braces.
			get {return "{c9e2a3fb-3d45-11d4-9ff4-00c04fa0d540}";}
		}	

	    /// <summary>
	    /// Lets the user pick the plotted variables and stores them as FirstVariableString on the
	    /// specification reached through e.Parameters.
	    /// </summary>
	    public override void event_SelectVariables(object sender, ViewModelEventArgs e)
	    {
	        //Property flags
	        System.Type paramsType = e.Parameters.GetType();
	        AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2DSpec paramSpecs;
	        // e.Parameters may be the specification itself or an object that holds one. Any type
	        // outside the GraphsCommonSpecifications hierarchy is read by reflection, so it must
	        // expose a public property named Specifications.
	        if (paramsType.IsSubclassOf(typeof(GraphsCommonSpecifications)))
	            paramSpecs = (AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2DSpec)e.Parameters;
	        else
	            paramSpecs = (AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2DSpec)paramsType.GetProperty("Specifications").GetValue(e.Parameters, null);                           


	        //Get the column/variable information
	        Boolean pbHasVarNames;
	        global::STATISTICA.InputSpreadsheet spreadsheet;
	        // With no input connected there is no structure to read, so the error is shown before
	        // the structure is requested.
	        if(DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) == 0)
	        {
	            AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
	            return;
	        }
	        try
	        {
	            // Index 1 asks for the structure of the first input. A thrown exception is turned
	            // into null so that both failure paths reach the same message below.
	            spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbHasVarNames);
	        }
	        catch (Exception)
	        {
	            spreadsheet = null;
	        }
	        if (spreadsheet == null)
	        {
	            AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
	            return;
	        }

	        // The variable count of the input is passed to the selection dialog below.
	        int iNumOfVars = spreadsheet.NumberOfVariables;

	        //Dialog window handler
	        //Dialog window handles are holding position.
	        System.IntPtr hWnd = new WindowInteropHelper(AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

	        //The specification that is being uses in the call.
	        object selectionVar = paramSpecs.FirstVariableString;

            // The dialog starts from the current FirstVariableString, so it opens with the
            // existing selection. It reopens until NumberOfVariablesSpecifiedBy reports at least
            // one variable. Cancel returns with the specification unchanged.
            do
            {
                bool sucess = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWnd, FLAGFOR_VARIABLE_DIALOG, (object)null, Support.Resource.ID_SELECT_LINEPLOTS2DVARS, Support.Resource.ID_VARIABLESVAR, 2, 0, iNumOfVars, ref selectionVar);
                if (!sucess)   //User hit cancel
                    return;
            }
            while (NumberOfVariablesSpecifiedBy(selectionVar) <= 0);

            // The display reset runs before the new selection is stored, on every confirmed pick,
            // even when the user confirms the same variables.
            paramSpecs.ResetDisplayOnVariableSelection();
            // The as cast yields null if the dialog handed back something other than a string, and
            // that null is stored.
            paramSpecs.FirstVariableString = selectionVar as String;
	    } 

	    /// <summary>
	    /// Same flow as event_SelectVariables, but it fills CaseLabelVariableList on the parameters
	    /// carried by the event arguments.
	    /// </summary>
	    public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
	    {
	        // The direct casts throw if e is not a ViewModelEventArgs or its Parameters is not
	        // this node's view model type.
	        AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2D parameters = (AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2D)((ViewModelEventArgs)e).Parameters;
	        //Get the column/variable information
	        Boolean pbHasVarNames;
	        global::STATISTICA.InputSpreadsheet spreadsheet;
	        // Same guard and first-input lookup as in event_SelectVariables. The spreadsheet is
	        // kept because the name lookup below needs it.
	        if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) == 0)
	        {
	            AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
	            return;
	        }
	        try
	        {
	            spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbHasVarNames);
	        }
	        catch (Exception)
	        {
	            spreadsheet = null;
	        }
	        if (spreadsheet == null)
	        {
	            AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
	            return;
	        }

	        int iNumOfVars = spreadsheet.NumberOfVariables;

	        //The specification that is being uses in the call.
	        object variablesToSelect = parameters.Specifications.CaseLabelVariableList;
	        
	        //Dialog window handler
	        //Dialog window handles are holding position.
	        IntPtr hWnd = new WindowInteropHelper(AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
	        // The dialog is seeded with the current case label list and reopens until it returns a
	        // non-null selection. Cancel leaves the list as it was.
	        do
	        {
	            bool sucess = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWnd, (short)1, null, Support.Resource.ID_SELECTVARIABLES, Support.Resource.ID_SELECTVARIABLES, 1, 0, 1, ref variablesToSelect);
	            if (!sucess)   //User hit cancel
	                return;
	        } while (variablesToSelect == null);

	        // The dialog returns variable indexes. They are converted to an int array and then
	        // mapped to names through the spreadsheet, and those names replace the stored list.
	        int[] indexCaseLabelVariablesArray = SupportFunctions.ConvertToArray<int>(variablesToSelect);
	        parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(indexCaseLabelVariablesArray, spreadsheet, 0);
	    }

       	/// <summary>
       	/// Both out flags start false, so a cancelled dialog reports no change.
       	/// </summary>
       	protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{		

			bChangesMade = false;
			bOutputDatasetChanged = false;
			// The dialog edits a copy, so cancelling leaves Parameters exactly as it was.
			AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2D paramCopy = 
				(AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2D)Parameters.CreateCopy();
			
			// The node is handed to the copy before the window is shown.
			paramCopy.WireCommands(this);
		    var window = new AlreRen.DataMinerNodes.View.LinePlotsCaseProfiles2D();
			window.DataContext = paramCopy;

			//Call WPF window
			bool? ok = window.ShowDialog(this.HWNDParent, this);

			// A null result and a false result are both treated as cancel.
			if (ok.HasValue && ok.Value)
			{
				// Takes the window's DataContext rather than paramCopy, so whatever object the
				// dialog left bound becomes the node's parameters. Both flags are then set to true
				// whether or not anything was edited.
				Parameters = (AlreRen.DataMinerNodes.ViewModel.LinePlotsCaseProfiles2D)window.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}

		}

		public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
            // ppOutputData is only ever assigned null in this method, so the node never passes a
            // dataset on.
            ppOutputData = null;

			//Input Datasets
		    if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
		    {
		        ppOutputData = null;
		        return;
		    }
		    InputDescriptor inputDataSource = null;
            // A source is taken only when the array has exactly one element, read at its lower
            // bound. With zero or several inputs, inputDataSource stays null and the analysis is
            // still started with null.
            if (((System.Array)inputDescriptorArray).Length == 1)
	                    inputDataSource = (InputDescriptor) ((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
		    
            //Execute the analysis.
            Analysis pAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.sc2dCaseLinePlots, inputDataSource);
            
            //Display a Line Plots Case Profiles 2D Dialog
			LineCaseProfiles pObj = (LineCaseProfiles)pAnalysis.Dialog;

            //Handle manual variable selection. 
            Boolean UsePreviousVariableSelection;
            // Without an input source, the previous variable selection is never reused.
            if (inputDataSource != null)
                UsePreviousVariableSelection = Parameters.Specifications.UsePreviousVariableSelection;
            else
                UsePreviousVariableSelection = false;
		    //Alert any variables selected in the specification window.
            string properSTRStyle = String.Format("{0} ", Parameters.Specifications.FirstVariableString);
            // The variable string is passed with a trailing space appended. For example, "1-3" is
            // sent as "1-3 ".
            pObj.set_Variables(properSTRStyle);
			//Case Weight
			CaseWeight(pAnalysis, DataMiner, pThisNode, inputDataSource, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
			//Case Selection Conditions
			SelectionConditions(pAnalysis, DataMiner, pThisNode, inputDataSource, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);		


			//Graph Type
			switch(Parameters.Specifications.GraphTypesIndex)
			{
				// The specification stores combo-box indexes. Any index not matched by a case
				// leaves the dialog's own default in place, and the same holds for every index
				// switch below.
				case 0:
					pObj.GraphType = TypeOfCaseProfilePlot.stypeProfile;
					break;
				case 1:
					pObj.GraphType = TypeOfCaseProfilePlot.stypeMatrix;
					break;
			}
			//Fit Type
			switch(Parameters.Specifications.FitTypeIndex)
			{
				// Indexes 0 to 8 follow the listed fit order, so 3 selects a polynomial fit, whose
				// order is set further down.
				case 0:
					pObj.FitType = TypeOfFit.stypeNone;
					break;
				case 1:
					pObj.FitType = TypeOfFit.stypeLinear;
					break;
				case 2:
					pObj.FitType = TypeOfFit.stypeExponential;
					break;
				case 3:
					pObj.FitType = TypeOfFit.stypePolynomial;
					break;
				case 4:
					pObj.FitType = TypeOfFit.stypeLogarithmic;
					break;
				case 5:
					pObj.FitType = TypeOfFit.stypePower;
					break;
				case 6:
					pObj.FitType = TypeOfFit.stypeDoserResponse;
					break;
				case 7:
					pObj.FitType = TypeOfFit.stypeDetails;
					break;
				case 8:
					pObj.FitType = TypeOfFit.stypeNLEstimationClassic;
					break;
			}


			// Each reference line is first switched on and then given its value. Lines whose flag
			// is false are left as the dialog has them.
			if (Parameters.Specifications.ReferenceLineY1)
			{
				pObj[RefLinePos.reflineFirstY] = true;
				//A double
				pObj.set_RefLineValue(RefLinePos.reflineFirstY, Parameters.Specifications.Y1NumUpDown);
			}
			if (Parameters.Specifications.ReferenceLineY2)
			{
				pObj[RefLinePos.reflineSecondY] = true;
				//A double
				pObj.set_RefLineValue(RefLinePos.reflineSecondY, Parameters.Specifications.Y2NumUpDown);
			}
			if (Parameters.Specifications.ReferenceLineX1)
			{
				pObj[RefLinePos.reflineFirstX] = true;
				//A double
				pObj.set_RefLineValue(RefLinePos.reflineFirstX, Parameters.Specifications.X1NumUpDown);
			}
			if (Parameters.Specifications.ReferenceLineX2)
			{
				pObj[RefLinePos.reflineSecondX] = true;
				//A double
				pObj.set_RefLineValue(RefLinePos.reflineSecondX, Parameters.Specifications.X2NumUpDown);
			}

			//Display Point
			switch(Parameters.Specifications.DisplayPointIndex)
			{
				// Index 2 turns point markers off. Indexes 0 and 1 pick the two marker styles.
				case 0:
					pObj.DisplayPoint = Line2DPlotStyle.plStyleYellow;
					break;
				case 1:
					pObj.DisplayPoint = Line2DPlotStyle.plStyleWhite;
					break;
				case 2:
					pObj.DisplayPoint = Line2DPlotStyle.plStyleNone;
					break;
			}

			//Use graph/document Style	
			pObj.GraphStyle = Parameters.Specifications.UseGraphStyle;
			// The title text is assigned whether or not the default title is enabled below.
			pObj.DocumentStyle = Parameters.Specifications.UseDocumentStyle;
			pObj.Options.Title = Parameters.Specifications.DisplayTitleText;

			//Display default title?
			//Set a default title?
			if (Parameters.Specifications.HistDisplayDefaultTitle) 
			{		
				// HistDisplayDefaultTitle is mapped straight onto the dialog's option.
				pObj.Options.DisplayDefaultTitle = true;
			}			
			else 
			{	//The defualt title is not displayed.
				pObj.Options.DisplayDefaultTitle = false;
			}					
			//Display footnote
			if (Parameters.Specifications.HistDisplayFootnote) 
			{		
				// The footnote text is copied only when the footnote is enabled. Otherwise only
				// the display flag is cleared.
				pObj.Options.DisplayDefaultFootnote = true;
				pObj.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
			}			
			else 
			{	//The footnote is not displayed.
				pObj.Options.DisplayDefaultFootnote = false;
			}				
				


			//Title location
			switch(Parameters.Specifications.TitleLocationIndex)
			{
				// Indexes 0 to 3 place the title above, below, left or right of the plot.
				case 0:
					pObj.Options.TitlePosition = PositionOfTitle.titleAbove;
					break;
				case 1:
					pObj.Options.TitlePosition = PositionOfTitle.titleBelow;
					break;
				case 2:
					pObj.Options.TitlePosition = PositionOfTitle.titleLeft;
					break;
				case 3:
					pObj.Options.TitlePosition = PositionOfTitle.titleRight;
					break;
			}




			//Case label type
			switch(Parameters.Specifications.CaseLabelTypeIndex)
			{
				case 0:
					pObj.Options.DisplayCaseLabels = CaseLabelType.labelIndex;
					break;
				// A label variable also needs the variable itself. The stored names are converted
				// to the host's macro string form using the running node.
				case 1:
					pObj.Options.DisplayCaseLabels = CaseLabelType.labelVariable;
					pObj.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
					break;
				case 2:
					pObj.Options.DisplayCaseLabels = CaseLabelType.labelObservationNumber;
					break;
			}
			// The on/off switch is separate from the label type chosen above, so a label type can
			// be set while labels stay hidden.
			if (Parameters.Specifications.HistDisplayCaseLabels)
			{
				pObj.Options.DisplayCaseLabelsOnOff = true;
			}			
			else 
			{	
				pObj.Options.DisplayCaseLabelsOnOff = false;
			}		
			// When set, text values of the input are shown as axis values.
			if (Parameters.Specifications.HistDisplayTextLabels)
			{
				pObj.Options.DisplayTextValuesAsAxisValues = true;
			}			
			else 
			{	
				pObj.Options.DisplayTextValuesAsAxisValues = false;
			}		

			//Axis Types
			//X axis
			switch(Parameters.Specifications.AxisTypesX)
			{
				// The stored value is already a ScaleType and is passed through unchanged. A value
				// outside the five listed cases leaves the first X axis untouched. The second X
				// and Y axes are then always forced to optimized scaling.
				case ScaleType.scaleFixed:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstX, ScaleType.scaleFixed);
					break;
				case ScaleType.scaleOptimized:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstX, ScaleType.scaleOptimized);
					break;
				case ScaleType.scaleOptimizedApproximate:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstX, ScaleType.scaleOptimizedApproximate);
					break;
				case ScaleType.scaleRange:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstX, ScaleType.scaleRange);
					break;
				case ScaleType.scaleRangeApproximate:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstX, ScaleType.scaleRangeApproximate);
					break;
			}
			//Y axis
			switch(Parameters.Specifications.AxisTypesY)
			{
				case ScaleType.scaleFixed:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstY, ScaleType.scaleFixed);
					break;
				case ScaleType.scaleOptimized:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstY, ScaleType.scaleOptimized);
					break;
				case ScaleType.scaleOptimizedApproximate:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstY, ScaleType.scaleOptimizedApproximate);
					break;
				case ScaleType.scaleRange:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstY, ScaleType.scaleRange);
					break;
				case ScaleType.scaleRangeApproximate:
					pObj.Options.set_AxisType(ScaleAxis.scaleAxisFirstY, ScaleType.scaleRangeApproximate);
					break;
			}
			//Right Y
			pObj.Options.set_AxisType(ScaleAxis.scaleAxisSecondY, ScaleType.scaleOptimized);
			//X2
			pObj.Options.set_AxisType(ScaleAxis.scaleAxisSecondX, ScaleType.scaleOptimized);

			//Coordinate System
			switch(Parameters.Specifications.CoordinateSystemIndex)
			{
				// 0 selects Cartesian coordinates and 1 selects polar coordinates.
				case 0:
					pObj.Options.CoordinateSystem = PlotCoordinate.eCartesian;
					break;
				case 1:
					pObj.Options.CoordinateSystem = PlotCoordinate.ePolarBased;
					break;
			}

			//X-Y Axis position
			switch(Parameters.Specifications.XYAxisPositionIndex)
			{
				// 0 puts the axes at the left and bottom edges. 1 crosses them at the origin.
				case 0:
					pObj.Options.XYAxisPosition = PlotOrientation.orientLeftBottom;
					break;
				case 1:
					pObj.Options.XYAxisPosition = PlotOrientation.orientZeroZero;
					break;
			}


			//Display fit expression in title
			switch(Parameters.Specifications.DisplayFitExpressionInTitleIndex)
			{
				// 0 leaves the fit expression out of the title. 1 and 2 pick the two ways of
				// showing it.
				case 0:
					pObj.Options.DisplayFitExpressionInTitle = FitExpressionOption.feoNone;
					break;
				case 1:
					pObj.Options.DisplayFitExpressionInTitle = FitExpressionOption.feoByString;
					break;
				case 2:
					pObj.Options.DisplayFitExpressionInTitle = FitExpressionOption.feoByMValue;
					break;
			}
			//Polynomial order
			switch(Parameters.Specifications.PolynomialOrderIndex)
			{
				// The index is offset by two from the polynomial order: 0 gives second order, and
				// 2 gives fourth order.
				case 0:
					pObj.Options.PolynomialOrder = PolynomialOrderType.iOrderSecond;
					break;
				case 1:
					pObj.Options.PolynomialOrder = PolynomialOrderType.iOrderThird;
					break;
				case 2:
					pObj.Options.PolynomialOrder = PolynomialOrderType.iOrderFourth;
					break;
				case 3:
					pObj.Options.PolynomialOrder = PolynomialOrderType.iOrderFifth;
					break;
			}
			//Log Base
			switch(Parameters.Specifications.LogBaseIndex)
			{
				// 0 selects base-10 logarithms and 1 selects natural logarithms.
				case 0:
                    pObj.Options.LogBase = LogOption.logBase10;
					break;
				case 1:
                    pObj.Options.LogBase = LogOption.logBaseNatural;
					break;
			}
			//Display progress bar
			switch(Parameters.Specifications.DisplayProgressBarIndex)
			{
				// The mapping is inverted: index 0 shows the progress bar and index 1 hides it.
				case 0:
					pObj.Options.DisplayProgressBar = true;
					break;
				case 1:
					pObj.Options.DisplayProgressBar = false;
					break;
			}
			//Random sampling
			if (Parameters.Specifications.HistSamplingEnable)
			{
				// When sampling is enabled, HistAppxNumCases chooses between an approximate case
				// count and an approximate percentage. Only the matching size field is assigned.
				pObj.Options.RandomSampling = true;
				//Approximate num of cases
				if (Parameters.Specifications.HistAppxNumCases)
				{	
					pObj.Options.RandomSamplingMethod = MethodOfSubSampling.sampleApproximateCases;
					pObj.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
				}				
				//Approximate percent of cases
				else
				{	
					pObj.Options.RandomSamplingMethod = MethodOfSubSampling.sampleApproximatePercent;
					pObj.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
				}
			}
			else
			{
				pObj.Options.RandomSampling = false;
			}


			//Returned docs
			pResultsDocs.Add(pObj.Graphs);
		
			// Keeps the analysis reachable until its graphs have been added to the results, so it
			// cannot be collected earlier in the method.
			GC.KeepAlive(pAnalysis);

	        // Forces a full collection and then waits for pending finalizers, so objects dropped
	        // during this run are finalized before the method returns.
	        GC.Collect();
	        GC.WaitForPendingFinalizers();
		}
	}
}
