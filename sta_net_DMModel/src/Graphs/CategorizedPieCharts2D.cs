/*
 * Configures and runs a STATISTICA categorized pie chart analysis as a Data Miner node, and
 * supplies the WPF dialog handlers that edit its parameters view model beforehand. Edit gives a
 * copy of the stored parameters to the node dialog. The handlers receive that copy through
 * ViewModelEventArgs and write variable lists, category codes, subset files and boundary text into
 * its Specifications. Most handlers first read the structure of input data source 1 and stop with
 * an error message if there is none. ExecuteModelBase later reads the saved Specifications, copies
 * them onto the PieChart dialog of a new analysis, and adds the resulting graphs to the results
 * collection.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.Graphs
{
	using STATISTICA;
	using System;
	using System.Runtime.InteropServices;
	using System.Text.RegularExpressions;
	using System.Windows;
	using System.Windows.Interop;

	using AlreRen.DataMinerNodes.Model.Support;
	using AlreRen.DataMinerNodes.View;
	using AlreRen.DataMinerNodes.ViewModel;
	using System.Linq.Expressions;

/// <summary>The STATISTICA Data Miner node that produces Categorized Pie Charts graphs.</summary>
	/// <remarks>This node integrates with STATISTICA and uses the Analysis object to build the graphs.</remarks>
	[Guid("c9e2a432-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class CategorizedPieCharts2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedPieCharts2DModel
	{
		/// <summary>
		/// Typed view of the shared base field. The `as` cast yields null when the field holds
		/// another parameters type, so every member below that dereferences Parameters relies on it
		/// being a CategorizedPieCharts2D view model, as created by NewParameters or assigned by
		/// Edit.
		/// </summary>
		private AlreRen.DataMinerNodes.ViewModel.CategorizedPieCharts2D Parameters { get { return (_Parameters as AlreRen.DataMinerNodes.ViewModel.CategorizedPieCharts2D); } set { _Parameters = value; } }

		/// <summary>
		/// Builds a fresh default parameters object on every read. Nothing is cached, so two reads
		/// give two distinct instances.
		/// </summary>
		public override ViewModel.ViewModelMainBase NewParameters { get { return new AlreRen.DataMinerNodes.ViewModel.CategorizedPieCharts2D(); } }

		/// <summary>
		/// Fixed placement reported to Data Miner; it does not depend on the parameters.
		/// </summary>
		public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }

		/// <summary>
		/// Returns the same GUID as the Guid attribute on the class, wrapped in braces. If either
		/// one changes, the other must change with it, or the COM identity and the reported CLSID
		/// will disagree.
		/// </summary>
		public String CLSID { get { return "{c9e2a432-3d45-11d4-9ff4-00c04fa0d540}"; } }



		/// <summary>
		/// Handles the main variable selection. It finds the specifications on the event
		/// parameters, checks that there is an input data source, then shows a three-list variable
		/// dialog seeded with the current first, second and third variable strings. The strings are
		/// stored back only when the user confirms a usable choice.
		/// </summary>
		public override void event_SelectVariables(object sender, ViewModelEventArgs e)
		{
			Type eType = e.Parameters.GetType();
			CategorizedPieCharts2DSpec sCommon;

			// When the event parameters already derive from the common graph specifications, they
			// are used directly. Otherwise their Specifications property is read by reflection,
			// which throws if the parameters type has no such property.
			if (eType.IsSubclassOf(typeof(AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)))
				sCommon = (CategorizedPieCharts2DSpec)(object)e.Parameters;
			else
				sCommon = (CategorizedPieCharts2DSpec)(eType.GetProperty("Specifications").GetValue(e.Parameters, null));

			// Without at least one input data source there is no spreadsheet to choose variables
			// from, so the dialog is never shown.
			if(DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			Boolean pbChanged = false;
			InputSpreadsheet oSpreadsheetInputDataset = null;
			// Any exception while reading the structure becomes a null result. A thrown exception
			// and a null return therefore both lead to the same error message below.
			try
			{
				oSpreadsheetInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbChanged);
			}
			catch (Exception)
			{
				oSpreadsheetInputDataset = null;
			}

			if(oSpreadsheetInputDataset == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			// Variable count of the input spreadsheet, passed to the dialog as the upper bound for
			// the first list.
			Int32 iVariableNumberSource = oSpreadsheetInputDataset.NumberOfVariables;

			// The native dialog needs an owner window handle, found by walking up from the WPF
			// element that raised the event.
			IntPtr hwnd = (new WindowInteropHelper(AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender))).Handle;
			Object oVariablesString = sCommon.FirstVariableString;
			Object oCaseWeightString = sCommon.SecondVariableString;
			object oIn = sCommon.ThirdVariableString;

			// The dialog reopens until the user cancels or picks at least one variable in both the
			// first and second lists; the third list may stay empty. For example, if the user
			// picks pie variables but no category variable, the dialog opens again. The choices
			// made so far are kept because all three values are passed by ref.
			while (true)
			{
				bool vnt = DataMinerHelper.VarSelDialog3(this.ThisNodePtr, 1, (int)hwnd, FLAGFOR_VARIABLE_DIALOG, true, null, Resource.ID_SELECT_CATEGORIZEDPIECHARTSVARS, Resource.ID_VARIABLESVAR, 2, 1, iVariableNumberSource, ref oVariablesString, Resource.ID_XCATEGORYVAR, 1, 1, 1, ref oCaseWeightString, Resource.ID_YCATEGORYVAR, 1, 0, 1, ref oIn);

				// False means the user cancelled, and all three specification strings keep their
				// previous values.
				if (!vnt)
				{
					return;
				}

				if (this.NumberOfVariablesSpecifiedBy(oVariablesString) > 0 && this.NumberOfVariablesSpecifiedBy(oCaseWeightString) > 0)
				{
					// Display settings are reset first, and then all three strings are written
					// together. The `as string` casts store null for any dialog result that is not
					// a string.
					sCommon.ResetDisplayOnVariableSelection();
					sCommon.FirstVariableString = oVariablesString as string;
					sCommon.SecondVariableString = oCaseWeightString as string;
					sCommon.ThirdVariableString = oIn as string;
					return;
				}
			}
		}

		/// <summary>
		/// Lets the user pick the multiple-subset file for the X category, which ExecuteModelBase
		/// applies to CategoryOne built on the second variable string. The current file name, or an
		/// empty string, goes by ref to MultSubsetDataMinerNode along with the input structure. The
		/// name it returns decides whether the X subset condition is kept, replaced or dropped.
		/// </summary>
		public void _Parameters__MultipleSubsetSelectionDialog(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;
			Boolean pbChanged = false;
			// Same input check as the variable selection handler: with no data source the subset
			// dialog is never opened.
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			InputSpreadsheet spreadsheetInputDataset = null;
			try
			{
				spreadsheetInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbChanged);
			}
			catch (Exception)
			{
				spreadsheetInputDataset = null;
			}

			if(spreadsheetInputDataset == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}


			// Updated for multiple subset handling
			Object oFileName = "";

			// With no existing X condition, the helper starts from the empty file name set just
			// above.
			if (_Parameters.Specifications.XMultipleSubsets != null)
			{
				oFileName = _Parameters.Specifications.XMultipleSubsets.TextFileString;
			}

			// Call MultSubsetDataMinerNode
			Object oStructure = spreadsheetInputDataset;
			Object oParentNames = "";
			// Only oFileName is read back after this call; the other two by-ref values are not
			// used again here.
			SupportFunctions.MultSubsetDataMinerNode(ref oStructure, ref oFileName, ref oParentNames);

			// Keep persisted MultSubsetFile info up to date
			// If +MultSubsetFile is in model xml string then update everywhere else
			if (oFileName != null && (string)oFileName != "")
			{
				// A non-empty returned name creates the condition object if needed and stores the
				// name in it. Any other settings of an existing condition object are left as they
				// were.
				if (_Parameters.Specifications.XMultipleSubsets == null)
				{
					_Parameters.Specifications.XMultipleSubsets = new MultipleSubsetCondition();
				}

				_Parameters.Specifications.XMultipleSubsets.TextFileString = (string)oFileName;
			}
			// else there is no +MultSubsetFile so no need in The node dialog will already have reset any old values
			else
			{
				// A null or empty name removes the X condition entirely. In that case
				// ExecuteModelBase still sets the multiple-subset category type when that mode is
				// on, but adds no subset entries.
				_Parameters.Specifications.XMultipleSubsets = null;
			}

		}
		/// <summary>
		/// Same flow as the X handler, but reads and writes YMultipleSubsets. ExecuteModelBase
		/// applies these to CategoryTwo, built on the third variable string, and only when Y
		/// categories are switched on.
		/// </summary>
		public void _Parameters__YMultipleSubsetSelectionDialog(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;
			Boolean pbChanged = false;
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			InputSpreadsheet spreadsheetInputDataset = null;
			try
			{
				spreadsheetInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbChanged);
			}
			catch (Exception)
			{
				spreadsheetInputDataset = null;
			}

			if(spreadsheetInputDataset == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}


			// Updated for multiple subset handling
			Object oFileName = "";

			// An existing Y file name seeds the helper; otherwise it starts empty.
			if (_Parameters.Specifications.YMultipleSubsets != null)
			{
				oFileName = _Parameters.Specifications.YMultipleSubsets.TextFileString;
			}

			// Call MultSubsetDataMinerNode
			Object oStructure = spreadsheetInputDataset;
			Object oParentNames = "";
			// The helper may change oFileName, and the result decides the branch below.
			SupportFunctions.MultSubsetDataMinerNode(ref oStructure, ref oFileName, ref oParentNames);

			// Keep persisted MultSubsetFile info up to date
			// If +MultSubsetFile is in model xml string then update everywhere else
			if (oFileName != null && (string)oFileName != "")
			{
				if (_Parameters.Specifications.YMultipleSubsets == null)
				{
					_Parameters.Specifications.YMultipleSubsets = new MultipleSubsetCondition();
				}

				_Parameters.Specifications.YMultipleSubsets.TextFileString = (string)oFileName;
			}
			// else there is no +MultSubsetFile so no need in The node dialog will already have reset any old values
			else
			{
				// A null or empty result drops any previous Y subset condition.
				_Parameters.Specifications.YMultipleSubsets = null;
			}

		}

		/// <summary>
		/// Same flow again for VMultipleSubsets, which ExecuteModelBase applies to Intervals, the
		/// categorization of the pie variables taken from the first variable string.
		/// </summary>
		public void _Parameters__VMultipleSubsetSelectionDialog(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;
			Boolean pbChanged = false;
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			InputSpreadsheet spreadsheetInputDataset = null;
			try
			{
				spreadsheetInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbChanged);
			}
			catch (Exception)
			{
				spreadsheetInputDataset = null;
			}

			if(spreadsheetInputDataset == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}


			// Updated for multiple subset handling
			Object oFileName = "";

			if (_Parameters.Specifications.VMultipleSubsets != null)
			{
				oFileName = _Parameters.Specifications.VMultipleSubsets.TextFileString;
			}

			// Call MultSubsetDataMinerNode
			Object oStructure = spreadsheetInputDataset;
			Object oParentNames = "";
			// The same input structure object is passed for every handler; only the file name
			// differs between X, Y and V.
			SupportFunctions.MultSubsetDataMinerNode(ref oStructure, ref oFileName, ref oParentNames);

			// Keep persisted MultSubsetFile info up to date
			// If +MultSubsetFile is in model xml string then update everywhere else
			if (oFileName != null && (string)oFileName != "")
			{
				if (_Parameters.Specifications.VMultipleSubsets == null)
				{
					_Parameters.Specifications.VMultipleSubsets = new MultipleSubsetCondition();
				}

				_Parameters.Specifications.VMultipleSubsets.TextFileString = (string)oFileName;
			}
			// else there is no +MultSubsetFile so no need in The node dialog will already have reset any old values
			else
			{
				// A null or empty result drops any previous V subset condition.
				_Parameters.Specifications.VMultipleSubsets = null;
			}

		}

		/// <summary>
		/// Opens the category code dialog for the X category. Codes are offered for every variable
		/// currently listed in SecondVariableString. A confirmed selection replaces
		/// SecondVariableCode, which ExecuteModelBase passes to CategoryOne when X codes mode is
		/// on.
		/// </summary>
		public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			Boolean pbChanged = false;			

			DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out pbChanged);

			InputSpreadsheet spreadsheetInputDataset = null;

			try
			{
				// Only this second structure read is checked; a throw here is treated like a null
				// result.
				spreadsheetInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbChanged);
			}
			catch (Exception)
			{
				spreadsheetInputDataset = null;
			}

			if (spreadsheetInputDataset == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			// The current codes seed the dialog and are replaced only when it returns true, so
			// cancelling keeps them.
			String varCodesString = _Parameters.Specifications.SecondVariableCode;

			var window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
			IntPtr hwnd = (new WindowInteropHelper(window)).Handle;

			Int32[] variableNumbers;
			// An unparsable variable string and an empty result both end up in this catch. The
			// empty case is raised as an exception so that a single message shows the codes error
			// followed by the reason.
			try
			{
				variableNumbers = VariablesStringToIntegerArray(_Parameters.Specifications.SecondVariableString);

				if (variableNumbers == null || variableNumbers.Length == 0)
				{
					throw new Exception(ErrorMessages.DependetVariableNotSelected);
				}
			}
			catch (Exception ex)
			{
				string msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(window, msg);
				return;
			}

			var spss = new int[variableNumbers.Length];
			SupportFunctions.Populate(spss, 2);

			// One type entry per selected variable, all filled with the same value by Populate.
			var stypes = new int[variableNumbers.Length];
			SupportFunctions.Populate(stypes, 500);

			if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd, Resource.ID_CATEGORYCODES_TITLE, (Int16)0, variableNumbers, 1, stypes, Int32.MinValue, Int32.MaxValue, ref varCodesString))
			{
				_Parameters.Specifications.SecondVariableCode = varCodesString;
			}
		}

		/// <summary>
		/// Same as the X code handler, but uses ThirdVariableString and ThirdVariableCode, which
		/// feed CategoryTwo.
		/// </summary>
		public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			Boolean pbChanged = false;			

			DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out pbChanged);

			InputSpreadsheet spreadsheetInputDataset = null;

			try
			{
				spreadsheetInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbChanged);
			}
			catch (Exception)
			{
				spreadsheetInputDataset = null;
			}

			if (spreadsheetInputDataset == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			// The existing third-variable codes seed the dialog.
			String varCodesString = _Parameters.Specifications.ThirdVariableCode;

			var window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
			IntPtr hwnd = (new WindowInteropHelper(window)).Handle;

			Int32[] variableNumbers;
			try
			{
				// The whole third variable string is parsed, even though only its first variable
				// is used below.
				variableNumbers = VariablesStringToIntegerArray(_Parameters.Specifications.ThirdVariableString);

				if (variableNumbers == null || variableNumbers.Length == 0)
				{
					throw new Exception(ErrorMessages.DependetVariableNotSelected);
				}
			}
			catch (Exception ex)
			{
				string msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(window, msg);
				return;
			}

			// If the string parses to {4, 7}, the code dialog is shown for variable 4 alone.
			variableNumbers = new[] { variableNumbers[0] }; // For Y categories it must be one variable.

			var spss = new int[variableNumbers.Length];
			SupportFunctions.Populate(spss, 2);

			var stypes = new int[variableNumbers.Length];
			SupportFunctions.Populate(stypes, 500);

			if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd, Resource.ID_CATEGORYCODES_TITLE, (Int16)0, variableNumbers, 1, stypes, Int32.MinValue, Int32.MaxValue, ref varCodesString))
			{
				// Stored only on confirmation; cancelling keeps the previous codes.
				_Parameters.Specifications.ThirdVariableCode = varCodesString;
			}
		}

		/// <summary>
		/// Same again for FirstVariableString and FirstVariableCode, which feed Intervals for the
		/// pie variables. Unlike the X and Y handlers, the fifth argument passed to
		/// CodesSelectionDialog here is 1 rather than 0.
		/// </summary>
		public void _Parameters__VCatSelectFirstVariableCode(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			Boolean pbChanged = false;			

			DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out pbChanged);

			InputSpreadsheet spreadsheetInputDataset = null;

			try
			{
				spreadsheetInputDataset = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbChanged);
			}
			catch (Exception)
			{
				spreadsheetInputDataset = null;
			}

			if (spreadsheetInputDataset == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}

			// The existing first-variable codes seed the dialog.
			String varCodesString = _Parameters.Specifications.FirstVariableCode;
			var window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
			IntPtr hwnd = (new WindowInteropHelper(window)).Handle;

			Int32[] variableNumbers;
			try
			{
				variableNumbers = VariablesStringToIntegerArray(_Parameters.Specifications.FirstVariableString);

				if (variableNumbers == null || variableNumbers.Length == 0)
				{
					throw new Exception(ErrorMessages.DependetVariableNotSelected);
				}
			}
			catch (Exception ex)
			{
				string msg = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(window, msg);
				return;
			}


			// A pie variable string parsing to {2, 9, 11} is reduced to {2} before the dialog
			// opens.
			variableNumbers = new[] { variableNumbers[0] }; // For V categories it must be one variable.

			var spss = new int[variableNumbers.Length];
			SupportFunctions.Populate(spss, 2);

			var stypes = new int[variableNumbers.Length];
			SupportFunctions.Populate(stypes, 500);

			if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)hwnd, Resource.ID_CATEGORYCODES_TITLE, (Int16)1, variableNumbers, 1, stypes, Int32.MinValue, Int32.MaxValue, ref varCodesString))
			{
				// Stored only on confirmation; cancelling keeps the previous codes.
				_Parameters.Specifications.FirstVariableCode = varCodesString;
			}
		}

		//******** Boundary dialog for computing categories
		public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
		{
			// OK handler of the boundary dialog for the pie-variable intervals. It closes the
			// dialog only when the settings pass. On any error it shows a message and leaves the
			// window open with the user's input. In range mode it only requires min not to exceed
			// max, so equal values pass and BoundaryText is not examined. In list mode
			// BoundaryText must hold valid numbers in non-decreasing order.
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			string res = _Parameters.Specifications.BoundaryText;

			if (_Parameters.Specifications.SpecifyBoundaryRange == true)
			{
				// Range check only: min equal to max is accepted.
				if (_Parameters.Specifications.BoundaryMin > _Parameters.Specifications.BoundaryMax)
				{
					AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
					return;
				}
			}
			else
			{
				// An empty or null list cannot define any boundary, so the list mode is rejected.
				if (string.IsNullOrEmpty(res) == true)
				{
					AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
					return;
				}
				else
				{
					// Line breaks become spaces, so values typed on separate lines split the same
					// way as values on one line. Consecutive separators produce empty tokens,
					// which the loop skips.
					res = res.Replace("\n", " ").Replace("\r", " ");
					var splis = res.Split(new char[] { ' ' });
					Double fVal = 0;
					Double fCham = 0;
					Boolean bF = true;
					// Trimming runs after the split, so it changes only the text stored back, not
					// the tokens checked.
					res = res.Trim();
					foreach (var s1 in splis)
					{
						if (string.IsNullOrEmpty(s1) == false)
						{
							// A token must match the pattern (optional sign, digits, optional
							// point, optional exponent letter, optional sign, digits) and also
							// parse as a Double. For example 12, -3 and 2.5 pass, while 1,5 and
							// abc are rejected.
							if (Regex.IsMatch(s1, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") == false || !Double.TryParse(s1, out fVal))
							{
								AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
								return;
							}
							else
							{
								// bF marks the first value, which has nothing to compare against.
								// The test is strictly less-than, so equal neighbours pass. For
								// example, 10 20 20 35 is accepted, while 10 20 5 fails at 5.
								if (fVal < fCham && bF == false)
								{
									AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
									return;
								}
							}
							fCham = fVal;
							bF = false;
						}
					}
					// Only a fully valid list is written back, trimmed at both ends but with its
					// inner spacing kept. ExecuteModelBase passes this text unchanged as the
					// Intervals boundary.
					_Parameters.Specifications.BoundaryText = res;
				}

			}
			// Reached only when every check passed. If no parent window is found, nothing is
			// closed.
			var window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

			if (window != null)
			{
				window.DialogResult = true;
				window.Close();
			}
		}
		/// <summary>
		/// Opens the pie-variable boundary dialog modally over the node dialog. The event's
		/// parameters object is its data context, so edits made in it change that object directly,
		/// and the OK handler above checks them there.
		/// </summary>
		public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			var owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

			new HistogramBoundary
			{
				DataContext = _Parameters,
				Owner = owner
			}.ShowDialog(this.HWNDParent, this);
		}

		//********* Y Boundary
		public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
		{
			// Same checks as the pie-variable boundary handler, applied to the Y boundary fields.
			// The validated YBoundaryText is what ExecuteModelBase later hands to CategoryTwo in
			// list mode.
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			string res = _Parameters.Specifications.YBoundaryText;

			if (_Parameters.Specifications.YSpecifyBoundaryRange == true)
			{
				if (_Parameters.Specifications.YBoundaryMin > _Parameters.Specifications.YBoundaryMax)
				{
					AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
					return;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(res) == true)
				{
					AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
					return;
				}
				else
				{
					// Line breaks become spaces; empty tokens from repeated separators are skipped
					// below.
					res = res.Replace("\n", " ").Replace("\r", " ");
					var splis = res.Split(new char[] { ' ' });
					Double fVal = 0;
					Double fCham = 0;
					Boolean bF = true;
					res = res.Trim();
					foreach (var s1 in splis)
					{
						if (string.IsNullOrEmpty(s1) == false)
						{
							if (Regex.IsMatch(s1, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") == false || !Double.TryParse(s1, out fVal))
							{
								AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
								return;
							}
							else
							{
								// Strictly less-than, so repeated values are allowed; for example
								// 1 3 2 fails at 2.
								if (fVal < fCham && bF == false)
								{
									AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
									return;
								}
							}
							fCham = fVal;
							bF = false;
						}
					}
					// Stored trimmed, and only after every token passed.
					_Parameters.Specifications.YBoundaryText = res;
				}

			}
			var window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

			if (window != null)
			{
				window.DialogResult = true;
				window.Close();
			}
		}
		/// <summary>
		/// Opens the Y boundary dialog modally, bound to the same parameters object that its OK
		/// handler validates.
		/// </summary>
		public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			var owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

			new YHistogramBoundary
			{
				DataContext = _Parameters,
				Owner = owner
			}.ShowDialog(this.HWNDParent, this);
		}

		//*********** X Boundary
		public void _Parameters_XHistogramBoundaryOK(object sender, EventArgs e)
		{
			// Same checks applied to the X boundary fields, whose text ExecuteModelBase sends to
			// CategoryOne in list mode.
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			string res = _Parameters.Specifications.XBoundaryText;

			if (_Parameters.Specifications.XSpecifyBoundaryRange == true)
			{
				if (_Parameters.Specifications.XBoundaryMin > _Parameters.Specifications.XBoundaryMax)
				{
					AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
					return;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(res) == true)
				{
					AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
					return;
				}
				else
				{
					// Line breaks become spaces; empty tokens from repeated separators are skipped
					// below.
					res = res.Replace("\n", " ").Replace("\r", " ");
					var splis = res.Split(new char[] { ' ' });
					Double fVal = 0;
					Double fCham = 0;
					Boolean bF = true;
					res = res.Trim();
					foreach (var s1 in splis)
					{
						if (string.IsNullOrEmpty(s1) == false)
						{
							if (Regex.IsMatch(s1, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") == false || !Double.TryParse(s1, out fVal))
							{
								AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
								return;
							}
							else
							{
								// Strictly less-than, so equal values pass; for example 0 0 5 is
								// accepted.
								if (fVal < fCham && bF == false)
								{
									AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
									return;
								}
							}
							fCham = fVal;
							bF = false;
						}
					}
					// Stored trimmed, and only after every token passed.
					_Parameters.Specifications.XBoundaryText = res;
				}

			}
			var window = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

			if (window != null)
			{
				window.DialogResult = true;
				window.Close();
			}
		}
		/// <summary>
		/// Opens the X boundary dialog modally, bound to the same parameters object that its OK
		/// handler validates.
		/// </summary>
		public void _Parameters_XGetHistogramBoundaryDialog(object sender, EventArgs e)
		{
			var _Parameters = (ViewModel.CategorizedPieCharts2D)(e as ViewModel.ViewModelEventArgs).Parameters;

			var owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

			new XHistogramBoundary
			{
				DataContext = _Parameters,
				Owner = owner
			}.ShowDialog(this.HWNDParent, this);
		}

		/// <summary>
		/// Lets the user pick a case label variable from input data source 1. The choice is stored
		/// in CaseLabelVariableList as variable names rather than index numbers.
		/// </summary>
		public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
		{
			var sender2 = (ViewModel.BarColumnPlots2D)(e as ViewModel.ViewModelEventArgs).Parameters;
			Boolean hasChanged = false;

			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
			{
				InputSpreadsheet inputDataSource = null;
				try
				{
					inputDataSource = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasChanged);
				}
				catch (Exception)
				{
					inputDataSource = null;
				}

				if (inputDataSource == null)
				{
					AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
					return;
				}

				// Variable count of the input spreadsheet; it is read here but not passed to the
				// dialog below.
				Int32 maxVariables = inputDataSource.NumberOfVariables;
				object selectedVariablesInt = sender2.Specifications.CaseLabelVariableList;
				var owner = new WindowInteropHelper(AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
				
				// This next line sets it to call the data variable selection
				while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)owner, (Int16)1, null, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES, 1, 0, 1, ref selectedVariablesInt))
				{
					// The loop repeats while the dialog returns true. A null selection reopens it,
					// and the first non-null selection is stored and ends the handler. Cancelling
					// leaves the old list unchanged.
					if(selectedVariablesInt == null)
						continue;

					Int32[] varsData = SupportFunctions.ConvertToArray<Int32>(selectedVariablesInt);
					Int32 varCountData = varsData.Length;

					// Analysis setting
					sender2.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(varsData, inputDataSource, 0);
					return;
				}
			}
			else
			{
				// Without an input data source, the selection dialog is not shown.
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}
		}

		/// <summary>
		/// Shows the node dialog on a copy of the parameters, with its commands wired to this node,
		/// so the handlers above act on the copy. Only a true dialog result replaces Parameters,
		/// and then both the settings and the output dataset are reported as changed. A cancel
		/// discards the copy and reports no change.
		/// </summary>
		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;
			var copy = (AlreRen.DataMinerNodes.ViewModel.CategorizedPieCharts2D)Parameters.CreateCopy();
			copy.WireCommands(this);
			var dialog = new AlreRen.DataMinerNodes.View.CategorizedPieCharts2D() { DataContext = copy };
			var result = dialog.ShowDialog(this.HWNDParent, this);

			if (result == true)
			{
				this.Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedPieCharts2D)dialog.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
		}

		/// <summary>
		/// Builds the categorized pie analysis from the saved specifications. The pie variables
		/// come from the first variable string and are categorized through Intervals. The second
		/// variable string drives CategoryOne, and the third drives CategoryTwo only when Y
		/// categories are on. Within each group the category type flags are checked in a fixed
		/// order, so when several are true, the last one assigned wins.
		/// </summary>
		public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
			ppOutputData = null;
			// Nothing is built unless the input is an array. ppOutputData stays null on every
			// path; this node adds graphs to the results rather than producing an output dataset.
			if (inputDescriptorArray == null || !inputDescriptorArray.GetType().BaseType.Equals(typeof(Array)))
				return;

			InputDescriptor _idInDesc = null;
			// A descriptor is taken only when exactly one input is connected; with zero or several
			// inputs, the analysis is created with a null descriptor. The lower bound is read
			// rather than assumed, because arrays coming through COM need not start at zero.
			if ((inputDescriptorArray as Array).Length == 1)
				_idInDesc = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

			// Every setting below is written to the PieChart dialog of this analysis.
			var analysis = pThisNode.Application.Analysis(AnalysisIdentifier.scCategorizedPies, _idInDesc);
			var hist = (PieChart)analysis.Dialog;

			// Each variable string gets a trailing space, so 3 5 is sent as "3 5 ".
			string var = string.Format("{0} ", ((ViewModel.CategorizedPieCharts2D)Parameters).Specifications.FirstVariableString);
			string countvar = string.Format("{0} ", ((ViewModel.CategorizedPieCharts2D)Parameters).Specifications.SecondVariableString);

			hist.Variables = var;

			//--------------------------------------------------------Weight variable--------------------------------------------------------------------
			CaseWeight(analysis, DataMiner, pThisNode, _idInDesc, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

			//-------Selection conditions-------------------------------------------------------------------------------------------------------------------
			SelectionConditions(analysis, DataMiner, pThisNode, _idInDesc, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);





			//-----------------------------------------------------Graph Type----------------------------------------------------------------------------
			int index = Parameters.Specifications.GraphTypesIndex;
			// Index 0 selects the pie chart and 1 the rose chart. Any other value leaves the graph
			// type untouched.
			switch (index)
			{
				case 0:
					hist.GraphType = (global::STATISTICA.TypeOfPiePlot)PlotType.kGraphMemberPieChart;
					break;
				case 1:
					hist.GraphType = (global::STATISTICA.TypeOfPiePlot)PlotType.kGraphMemberRoseChart;
					break;
			}

			//-----------------------------------------------------Graph Type----------------------------------------------------------------------------
			if (Parameters.Specifications.ShapeCircle == true)
			{
				// Circular only when ShapeCircle is true; every other value gives rectangular.
				hist.PieShape = (global::STATISTICA.PieStyle)PlotTypePie.kCircular;
			}
			else
			{
				hist.PieShape = (global::STATISTICA.PieStyle)PlotTypePie.kRectangular;
			}

			if (Parameters.Specifications.Style2D == true)
			{
				// 2D only when Style2D is true; every other value gives 3D.
				hist.PieType = (global::STATISTICA.PieDimension)PlotDimension.k2D;
			}
			else
			{
				hist.PieType = (global::STATISTICA.PieDimension)PlotDimension.k3D;
			}

			if (Parameters.Specifications.ExplodedSlice == true)
			{
				// With the option off, neither explode property is set.
				hist.PieExplodeSlice = true;
				hist.PieExplodeSliceParam = Parameters.Specifications.ExplodedSliceNumUpDown;
			}

			index = Parameters.Specifications.PieLegendIndex;
			// Indexes 0 to 5 map to six legend styles. Any other value leaves the legend
			// untouched.
			switch (index)
			{
				case 0:
					hist.PieLegend = (global::STATISTICA.PieLegendStyle)PlotTypePieLegend.kNoLegend;
					break;
				case 1:
					hist.PieLegend = (global::STATISTICA.PieLegendStyle)PlotTypePieLegend.kCentral;
					break;
				case 2:
					hist.PieLegend = (global::STATISTICA.PieLegendStyle)PlotTypePieLegend.kLegendBox;
					break;
				case 3:
					hist.PieLegend = (global::STATISTICA.PieLegendStyle)PlotTypePieLegend.kLegendColumn;
					break;
				case 4:
					hist.PieLegend = (global::STATISTICA.PieLegendStyle)PlotTypePieLegend.kLegendRow;
					break;
				case 5:
					hist.PieLegend = (global::STATISTICA.PieLegendStyle)PlotTypePieLegend.kBestLegend;
					break;
			}







			//***************************************-----------------------------------------Tab Advanced
			hist.CategoryOne.EnableCategory = true;

			//--------V Category-------------------------------------------------------------------------
			if (Parameters.Specifications.VHistIntervalAuto == true)
			{
				// The V settings configure Intervals, which categorizes the pie variables
				// themselves.
				hist.Intervals.AutoCategory = true;
			}
			else
			{
				hist.Intervals.AutoCategory = false;
			}

			if (Parameters.Specifications.VIntervalsIntegerMode == true)
			{
				hist.Intervals.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kIntegerMode;
				if (Parameters.Specifications.VHistIntervalAuto == true)
				{
					hist.Intervals.AutoCategory = true;
				}
				else
				{
					hist.Intervals.AutoCategory = false;
				}
			}

			if (Parameters.Specifications.VIntervalsUniqueValues == true)
			{
				// Among the sort flags, the last true one wins: descending over ascending over
				// unsorted.
				hist.Intervals.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kUniqueValues;
				if (Parameters.Specifications.VUnsorted == true)
				{
					hist.Intervals.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kCategoryUnsorted;
				}
				if (Parameters.Specifications.VAsc == true)
				{
					hist.Intervals.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kAscending;
				}
				if (Parameters.Specifications.VDesc == true)
				{
					hist.Intervals.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kDescending;
				}
			}

			if (Parameters.Specifications.VIntervalsCategories == true)
			{
				hist.Intervals.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kCategories;
				hist.Intervals.Categories = Parameters.Specifications.VCategories;
			}

			if (Parameters.Specifications.VIntervalsBoundaries == true)
			{
				// Range mode sends min, interval and max joined by slashes, so 0, 10 and 100
				// become 0/10/100. List mode sends BoundaryText as checked by the pie-variable
				// boundary OK handler.
				hist.Intervals.CategoryType = (TypeOfCategory)TypeOfCategory.kBoundaryValues;

				if (Parameters.Specifications.SpecifyBoundaryRange == true)
				{
					var mi = Parameters.Specifications.BoundaryMin;
					var inte = Parameters.Specifications.BoundaryInterval;
					var ma = Parameters.Specifications.BoundaryMax;
					string msg1 = string.Format("{0}/{1}/{2}", mi, inte, ma);
					hist.Intervals.Boundary = msg1;
				}
				else
				{
					hist.Intervals.Boundary = Parameters.Specifications.BoundaryText;
				}

				// Index 0 picks lower-include; every other value picks upper-exclude.
				if (Parameters.Specifications.BoundariesDefinitionIndex == 0)
				{
					hist.Intervals.BoundaryDefinition = TypeBoundaryDef.kBoundaryDefLowerInclude;
				}
				else
				{
					hist.Intervals.BoundaryDefinition = TypeBoundaryDef.kBoundaryDefUpperExclude;
				}
			}

			if (Parameters.Specifications.VIntervalsCodes == true)
			{
				// These codes are the ones chosen in the V code handler.
				hist.Intervals.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kCodes;
				hist.Intervals.Codes = Parameters.Specifications.FirstVariableCode;
			}

			if (Parameters.Specifications.VIntervalsSubsets == true)
			{
				// Entries are written by position, and index1 advances for every element. An
				// element of any other subset type leaves its slot unset, and later entries keep
				// their own positions. If the V condition or its Conditions is null, only the
				// category type is set.
				hist.Intervals.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kMultipleSubsets;

				if (Parameters.Specifications.VMultipleSubsets != null && Parameters.Specifications.VMultipleSubsets.Conditions != null)
				{
					int index1 = 0;
					foreach (var el11 in Parameters.Specifications.VMultipleSubsets.MultipleSubsetConditionsArray)
					{
						if (el11.Type == (TypeOfSubset)TypeOfSubset.ksSelectionType || el11.Type == (TypeOfSubset)TypeOfSubset.kdSelectionType)
						{
							hist.Intervals.set_MultipleSubsetsType(index1, el11.Type);
							hist.Intervals.set_MultipleSubsets(index1, el11.ConditionInPlainString);
						}
						else if (el11.Type == (TypeOfSubset)TypeOfSubset.ksCaseNoType || el11.Type == (TypeOfSubset)TypeOfSubset.kdCaseNoType)
						{
							hist.Intervals.set_MultipleSubsetsType(index1, el11.Type);
							hist.Intervals.set_MultipleSubsets(index1, el11.CaseNumberInPlainString);
						}
						index1++;
					}
				}
			}

			// From here, CategoryOne is configured from the X settings on the second variable
			// string, using the same order of type checks as Intervals.
			hist.CategoryOne.EnableCategory = true;
			hist.CategoryOne.Variable = countvar;

			if (Parameters.Specifications.HistIntervalAuto == true)
			{
				// The auto flag comes from HistIntervalAuto; the X prefix is not used for this
				// setting.
				hist.CategoryOne.AutoCategory = true;
			}
			else
			{
				hist.CategoryOne.AutoCategory = false;
			}

			if (Parameters.Specifications.XIntervalsIntegerMode == true)
			{
				hist.CategoryOne.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kIntegerMode;
				if (Parameters.Specifications.HistIntervalAuto == true)
				{
					hist.CategoryOne.AutoCategory = true;
				}
				else
				{
					hist.CategoryOne.AutoCategory = false;
				}
			}

			if (Parameters.Specifications.XIntervalsUniqueValues == true)
			{
				// Among the sort flags, the last true one wins: descending over ascending over
				// unsorted.
				hist.CategoryOne.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kUniqueValues;
				if (Parameters.Specifications.XUnsorted == true)
				{
					hist.CategoryOne.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kCategoryUnsorted;
				}
				if (Parameters.Specifications.XAsc == true)
				{
					hist.CategoryOne.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kAscending;
				}
				if (Parameters.Specifications.XDesc == true)
				{
					hist.CategoryOne.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kDescending;
				}
			}

			if (Parameters.Specifications.XIntervalsCategories == true)
			{
				hist.CategoryOne.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kCategories;
				hist.CategoryOne.Categories = Parameters.Specifications.XCategories;
			}

			if (Parameters.Specifications.XIntervalsBoundaries == true)
			{
				// Same slash format as above for range mode; otherwise the text checked by the X
				// boundary OK handler is sent.
				hist.CategoryOne.CategoryType = (TypeOfCategory)TypeOfCategory.kBoundaryValues;
				if (Parameters.Specifications.XSpecifyBoundaryRange == true)
				{
					var mi = Parameters.Specifications.XBoundaryMin;
					var inte = Parameters.Specifications.XBoundaryInterval;
					var ma = Parameters.Specifications.XBoundaryMax;
					string msg1 = string.Format("{0}/{1}/{2}", mi, inte, ma);
					hist.CategoryOne.Boundary = msg1;
				}
				else
				{
					hist.CategoryOne.Boundary = Parameters.Specifications.XBoundaryText;
				}

				// Index 0 picks lower-include; every other value picks upper-exclude.
				if (Parameters.Specifications.XBoundariesDefinitionIndex == 0)
				{
					hist.CategoryOne.BoundaryDefinition = TypeBoundaryDef.kBoundaryDefLowerInclude;
				}
				else
				{
					hist.CategoryOne.BoundaryDefinition = TypeBoundaryDef.kBoundaryDefUpperExclude;
				}
			}

			if (Parameters.Specifications.XIntervalsCodes == true)
			{
				hist.CategoryOne.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kCodes;
				// These codes are the ones chosen in the X code handler.
				hist.CategoryOne.Codes = Parameters.Specifications.SecondVariableCode;
			}

			if (Parameters.Specifications.XIntervalsSubsets == true)
			{
				// Same positional writing as for Intervals; index1 advances even for skipped
				// element types.
				hist.CategoryOne.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kMultipleSubsets;

				if (Parameters.Specifications.XMultipleSubsets != null && Parameters.Specifications.XMultipleSubsets.Conditions != null)
				{
					int index1 = 0;
					foreach (var el11 in Parameters.Specifications.XMultipleSubsets.MultipleSubsetConditionsArray)
					{
						if (el11.Type == (TypeOfSubset)TypeOfSubset.ksSelectionType || el11.Type == (TypeOfSubset)TypeOfSubset.kdSelectionType)
						{
							hist.CategoryOne.set_MultipleSubsetsType(index1, el11.Type);
							hist.CategoryOne.set_MultipleSubsets(index1, el11.ConditionInPlainString);
						}
						else if (el11.Type == (TypeOfSubset)TypeOfSubset.ksCaseNoType || el11.Type == (TypeOfSubset)TypeOfSubset.kdCaseNoType)
						{
							hist.CategoryOne.set_MultipleSubsetsType(index1, el11.Type);
							hist.CategoryOne.set_MultipleSubsets(index1, el11.CaseNumberInPlainString);
						}
						index1++;
					}

				}

			}
			// CategoryTwo is enabled and configured only here. With Y categories off, none of the
			// Y settings, including the third variable string, reach the analysis.
			if (Parameters.Specifications.YCategoriesOn == true)
			{
				hist.CategoryTwo.EnableCategory = true;

				string countvar1 = string.Format("{0} ", ((ViewModel.CategorizedPieCharts2D)Parameters).Specifications.ThirdVariableString);
				hist.CategoryTwo.Variable = countvar1;

				//--------Y Category-------------------------------------------------------------------------
				if (Parameters.Specifications.YHistIntervalAuto == true)
				{
					hist.CategoryTwo.AutoCategory = true;
				}
				else
				{
					hist.CategoryTwo.AutoCategory = false;
				}

				if (Parameters.Specifications.YIntervalsIntegerMode == true)
				{
					hist.CategoryTwo.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kIntegerMode;
					if (Parameters.Specifications.YHistIntervalAuto == true)
					{
						hist.CategoryTwo.AutoCategory = true;
					}
					else
					{
						hist.CategoryTwo.AutoCategory = false;
					}
				}

				if (Parameters.Specifications.YIntervalsUniqueValues == true)
				{
					// Among the sort flags, the last true one wins: descending over ascending over
					// unsorted.
					hist.CategoryTwo.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kUniqueValues;
					if (Parameters.Specifications.YUnsorted == true)
					{
						hist.CategoryTwo.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kCategoryUnsorted;
					}
					if (Parameters.Specifications.YAsc == true)
					{
						hist.CategoryTwo.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kAscending;
					}
					if (Parameters.Specifications.YDesc == true)
					{
						hist.CategoryTwo.CatUniqueSort = (global::STATISTICA.CatUniqueSortOrder)CatUniqueSortOrder.kDescending;
					}
				}

				if (Parameters.Specifications.YIntervalsCategories == true)
				{
					hist.CategoryTwo.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kCategories;
					hist.CategoryTwo.Categories = Parameters.Specifications.YCategories;
				}

				if (Parameters.Specifications.YIntervalsBoundaries == true)
				{
					// Range mode sends min/interval/max; list mode sends the text checked by the Y
					// boundary OK handler.
					hist.CategoryTwo.CategoryType = (TypeOfCategory)TypeOfCategory.kBoundaryValues;

					if (Parameters.Specifications.YSpecifyBoundaryRange == true)
					{
						var mi = Parameters.Specifications.YBoundaryMin;
						var inte = Parameters.Specifications.YBoundaryInterval;
						var ma = Parameters.Specifications.YBoundaryMax;
						string msg1 = string.Format("{0}/{1}/{2}", mi, inte, ma);
						hist.CategoryTwo.Boundary = msg1;
					}
					else
					{
						hist.CategoryTwo.Boundary = Parameters.Specifications.YBoundaryText;
					}

					// Index 0 picks lower-include; every other value picks upper-exclude.
					if (Parameters.Specifications.YBoundariesDefinitionIndex == 0)
					{
						hist.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.kBoundaryDefLowerInclude;
					}
					else
					{
						hist.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.kBoundaryDefUpperExclude;
					}
				}

				if (Parameters.Specifications.YIntervalsCodes == true)
				{
					hist.CategoryTwo.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kCodes;
					// These codes are the ones chosen in the Y code handler, from the first
					// variable of the third string.
					hist.CategoryTwo.Codes = Parameters.Specifications.ThirdVariableCode;
				}

				if (Parameters.Specifications.YIntervalsSubsets == true)
				{
					// Same positional writing as for the other categories; index1 advances even
					// for skipped element types.
					hist.CategoryTwo.CategoryType = (global::STATISTICA.TypeOfCategory)TypeOfCategory.kMultipleSubsets;

					if (Parameters.Specifications.YMultipleSubsets != null && Parameters.Specifications.YMultipleSubsets.Conditions != null)
					{
						int index1 = 0;
						foreach (var el11 in Parameters.Specifications.YMultipleSubsets.MultipleSubsetConditionsArray)
						{
							if (el11.Type == (TypeOfSubset)TypeOfSubset.ksSelectionType || el11.Type == (TypeOfSubset)TypeOfSubset.kdSelectionType)
							{
								hist.CategoryTwo.set_MultipleSubsetsType(index1, el11.Type);
								hist.CategoryTwo.set_MultipleSubsets(index1, el11.ConditionInPlainString);
							}
							else if (el11.Type == (TypeOfSubset)TypeOfSubset.ksCaseNoType || el11.Type == (TypeOfSubset)TypeOfSubset.kdCaseNoType)
							{
								hist.CategoryTwo.set_MultipleSubsetsType(index1, el11.Type);
								hist.CategoryTwo.set_MultipleSubsets(index1, el11.CaseNumberInPlainString);
							}
							index1++;
						}
					}

				}

			}

			//*********************************Advanced tab options
			//Selecting graph style
			hist.GraphStyle = Parameters.Specifications.UseGraphStyle;

			//Selecting document style
			hist.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

			//Entering a custom title
			hist.Options.Title = Parameters.Specifications.DisplayTitleText;

			//Specifying whether to display the default title
			if (Parameters.Specifications.HistDisplayDefaultTitle == true)
			{
				// Default title shown only when the flag is true; the custom title above is set in
				// either case.
				hist.Options.DisplayDefaultTitle = true;
			}
			else
			{
				hist.Options.DisplayDefaultTitle = false;
			}

			//Specifying footnote properties
			if (Parameters.Specifications.HistDisplayFootnote == true)
			{
				// The footnote text is sent only when the default footnote option is on; otherwise
				// only the flag is cleared.
				hist.Options.DisplayDefaultFootnote = true;
				hist.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
			}
			else
			{
				hist.Options.DisplayDefaultFootnote = false;
			}

			//Specifying entered title position
			index = Parameters.Specifications.TitleLocationIndex;
			switch (index)
			{
				// Indexes 0 to 3 map to four title positions. Any other value leaves the position
				// untouched.
				case 0:
					hist.Options.TitlePosition = (global::STATISTICA.PositionOfTitle)PlotTitle.kCenteredOnPlot;
					break;
				case 1:
					hist.Options.TitlePosition = (global::STATISTICA.PositionOfTitle)PlotTitle.kCentered;
					break;
				case 2:
					hist.Options.TitlePosition = (global::STATISTICA.PositionOfTitle)PlotTitle.kLeftAligned;
					break;
				case 3:
					hist.Options.TitlePosition = (global::STATISTICA.PositionOfTitle)PlotTitle.kRightAligned;
					break;
			}

			//Specifying X and Y axis scale types
			switch (Parameters.Specifications.AxisTypesX)
			{
				// Each of the five listed scale types is passed through unchanged to the X axis.
				// Any other value leaves the X axis type unset.
				case global::STATISTICA.ScaleType.kScaleAuto:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.xAxis, global::STATISTICA.ScaleType.kScaleAuto);
					break;
				case global::STATISTICA.ScaleType.kScaleNormal:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.xAxis, global::STATISTICA.ScaleType.kScaleNormal);
					break;
				case global::STATISTICA.ScaleType.kScaleProbability:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.xAxis, global::STATISTICA.ScaleType.kScaleProbability);
					break;
				case global::STATISTICA.ScaleType.kScaleLog:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.xAxis, global::STATISTICA.ScaleType.kScaleLog);
					break;
				case global::STATISTICA.ScaleType.kScaleCategorized:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.xAxis, global::STATISTICA.ScaleType.kScaleCategorized);
					break;
			}

			//Specifying X and Y axis scale types
			switch (Parameters.Specifications.AxisTypesY)
			{
				// Same pass-through for the Y axis.
				case global::STATISTICA.ScaleType.kScaleAuto:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.yAxis, global::STATISTICA.ScaleType.kScaleAuto);
					break;
				case global::STATISTICA.ScaleType.kScaleNormal:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.yAxis, global::STATISTICA.ScaleType.kScaleNormal);
					break;
				case global::STATISTICA.ScaleType.kScaleProbability:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.yAxis, global::STATISTICA.ScaleType.kScaleProbability);
					break;
				case global::STATISTICA.ScaleType.kScaleLog:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.yAxis, global::STATISTICA.ScaleType.kScaleLog);
					break;
				case global::STATISTICA.ScaleType.kScaleCategorized:
					hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.yAxis, global::STATISTICA.ScaleType.kScaleCategorized);
					break;
			}

			// The Z and T axes are always set to automatic scaling, regardless of the
			// specifications.
			hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.zAxis, global::STATISTICA.ScaleType.kScaleAuto);
			hist.Options.set_AxisType((global::STATISTICA.ScaleAxis)AxisTypes.tAxis, global::STATISTICA.ScaleType.kScaleAuto);

			//Specifying coordinate system
			index = Parameters.Specifications.CoordinateSystemIndex;
			switch (index)
			{
				// 0 is Cartesian and 1 is polar; other values leave the coordinate system unset.
				case 0:
					hist.Options.CoordinateSystem = (global::STATISTICA.PlotCoordinate)Coordinate_System.kCartesian;
					break;
				case 1:
					hist.Options.CoordinateSystem = (global::STATISTICA.PlotCoordinate)Coordinate_System.kPolar;
					break;
			}

			//Specifying which axis will be crossed at origin
			index = Parameters.Specifications.XYAxisPositionIndex;
			switch (index)
			{
				// 0 and 1 choose which axis the other crosses at origin; other values leave it
				// unset.
				case 0:
					hist.Options.XYAxisPosition = (global::STATISTICA.PlotOrientation)TypeAxesCrossAtOrigin.kXYAxisonY;
					break;
				case 1:
					hist.Options.XYAxisPosition = (global::STATISTICA.PlotOrientation)TypeAxesCrossAtOrigin.kXYAxisonX;
					break;
			}

			//Specifying whether to display fit expressions in plot title
			index = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
			switch (index)
			{
				// Indexes 0 to 2 map to the three fit-expression title options.
				case 0:
					hist.Options.DisplayFitExpressionInTitle = (global::STATISTICA.FitExpressionOption)DisplayFitExpression.kDefaultTitleWithFitExpression;
					break;
				case 1:
					hist.Options.DisplayFitExpressionInTitle = (global::STATISTICA.FitExpressionOption)DisplayFitExpression.kUserTitleWithFitExpression;
					break;
				case 2:
					hist.Options.DisplayFitExpressionInTitle = (global::STATISTICA.FitExpressionOption)DisplayFitExpression.kNoExpression;
					break;
			}

			//Specifying polynomial order on the plot
			index = Parameters.Specifications.PolynomialOrderIndex;
			switch (index)
			{
				// Indexes 0 to 3 map to linear, quadratic, cubic and quartic fits.
				case 0:
					hist.Options.PolynomialOrder = (global::STATISTICA.PolynomialOrderType)SolteNor.PolynomialOrder.kPolynomialFitLinear;
					break;
				case 1:
					hist.Options.PolynomialOrder = (global::STATISTICA.PolynomialOrderType)SolteNor.PolynomialOrder.kPolynomialFitQuad;
					break;
				case 2:
					hist.Options.PolynomialOrder = (global::STATISTICA.PolynomialOrderType)SolteNor.PolynomialOrder.kPolynomialFitCubic;
					break;
				case 3:
					hist.Options.PolynomialOrder = (global::STATISTICA.PolynomialOrderType)SolteNor.PolynomialOrder.kPolynomialFitQuartic;
					break;
			}

			//Specifying log option
			index = Parameters.Specifications.LogBaseIndex;
			switch (index)
			{
				// 0 gives base 10 and 1 gives the natural log.
				case 0:
					hist.Options.LogBase = (global::STATISTICA.LogOption)LogBase.kLogBase10;
					break;
				case 1:
					hist.Options.LogBase = (global::STATISTICA.LogOption)LogBase.kNaturalLog;
					break;
			}

			//Specifying whether to display the progress bar
			index = Parameters.Specifications.DisplayProgressBarIndex;
			switch (index)
			{
				// Index 0 shows the progress bar and 1 hides it. Other values leave the default
				// unchanged.
				case 0:
					hist.Options.DisplayProgressBar = true;
					break;
				case 1:
					hist.Options.DisplayProgressBar = false;
					break;
			}

			//Specifying whether to use a random sample
			if (Parameters.Specifications.HistSamplingEnable == true)
			{
				//Specifying that random sampling is going to be performed
				hist.Options.RandomSampling = true;

				// The approximate case count is used when that option is on; otherwise the
				// percentage is used. Only the size setting matching the chosen method is sent.
				if (Parameters.Specifications.HistAppxNumCases == true)
				{
					hist.Options.RandomSamplingMethod = (global::STATISTICA.MethodOfSubSampling)SubSampling.kNumberOfCases;
					//Specifying approximate number of cases to be selected for the subset
					hist.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
				}
				else
				{
					hist.Options.RandomSamplingMethod = (global::STATISTICA.MethodOfSubSampling)SubSampling.kPercentOfCases;
					//Specifying approximate percentage of cases to be selected for the subset
					hist.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
				}
			}
			else
			{
				// Specifying that random sampling isn't going to be performed
				hist.Options.RandomSampling = false;
			}

			// Since we don't specify the auto close option, we'll just add the graph to the STA document
			pResultsDocs.Add(hist.Graphs);

			//-----------------------------------------------------------------------------------------------------------
			//Keep It Alive and DO NOT Remove it or it may crash the STATISTICA when using it for big datasources
			System.GC.KeepAlive(analysis);

			// Both calls block, so the node does not return until a full collection has run and
			// the finalizers it queued have finished.
			GC.Collect();
			GC.WaitForPendingFinalizers();

		}

	}
}
