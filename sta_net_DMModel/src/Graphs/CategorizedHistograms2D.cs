/*
 * Configures and runs a categorized histogram analysis as a COM-visible data miner node. Edit
 * shows a WPF window over a copy of the parameters and keeps the copy only when the window returns
 * true. Before showing the window, Edit hands the copy to WireCommands with this model. The public
 * handlers take a ViewModelEventArgs that carries the parameters object. They read the structure
 * of input 1, open native variable, code, subset or boundary dialogs, and write the results into
 * the CategorizedHistograms2DSpec inside the parameters. ExecuteModelBase reads that spec, copies
 * each setting onto the Histogram2D dialog of an analysis, and adds the resulting graphs to the
 * result documents. Three groups of settings recur: V settings shape the main variable's
 * Intervals, X settings CategoryOne, and Y settings the optional CategoryTwo.
 */
namespace AlreRen.DataMinerNodes.Model.Graphs;
using System;
using STATISTICADataMiner;
using DataMiningAnalysis = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Windows;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.Model.Support;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.Nodes;

/// <summary>
/// The GUID here and the string returned by CLSID name the same class, so they must be changed
/// together. With ClassInterfaceType.None, COM clients reach the object only through the interfaces
/// it implements, such as IDMNode, and not through a generated class interface.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.GuidAttribute("c9e2a42d-3d45-11d4-9ff4-00c04fa0d540")]
[System.Runtime.InteropServices.ComVisible(true)]
public class CategorizedHistograms2D : GraphsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs.ICategorizedHistograms2DModel
{
	#region overrides
	/// <summary>
	/// Typed view over the base field _Parameters. The getter casts, so it throws
	/// InvalidCastException if _Parameters holds any other parameters type. Edit and
	/// ExecuteModelBase both read the parameters through this property.
	/// </summary>
	private AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D Parameters
	{
		get
		{
			return (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)_Parameters;
		}
		set
		{
			_Parameters = value;
		}
	}
	/// <summary>
	/// Builds a fresh default CategorizedHistograms2D view-model on every read. Each caller
	/// therefore gets its own instance rather than the one held in _Parameters.
	/// </summary>
	public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
	{
		get
		{
			return new AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D();
		}
	}
	/// <summary>
	/// Reports the analysis placement on every read; no state of the node affects it.
	/// </summary>
	public DMNodePlacement Placement
	{
		get
		{
			return DMNodePlacement.scDMPlacementAnalysis;
		}
	}
	/// <summary>
	/// Same GUID as the GuidAttribute on the class, written in the braced registry form.
	/// </summary>
	public string CLSID
	{
		get
		{
			return "{c9e2a42d-3d45-11d4-9ff4-00c04fa0d540}";
		}
	}
	/// <summary>
	/// Lets the user pick the histogram variables, the X category variable and the Y category
	/// variable in one native dialog. The dialog reopens until it is cancelled, or until it returns
	/// at least one histogram variable and one X category variable. Only then are the three strings
	/// written into the spec, so a cancel leaves the spec exactly as it was. With no input
	/// connected, or when the structure can't be read, the handler only shows an error.
	/// </summary>
	public override void event_SelectVariables(object sender, ViewModelEventArgs e)
	{
		{
			DataMiningAnalysis.Specifications specification;
			// When e.Parameters is itself a spec object it is used directly; otherwise its
			// Specifications property is read by reflection. Either path casts to
			// CategorizedHistograms2DSpec, so any other spec type throws InvalidCastException. If
			// the parameters type has no Specifications property, GetProperty returns null and the
			// GetValue call throws.
			if (e.Parameters.GetType().IsSubclassOf(typeof(GraphsCommonSpecifications)))
			{
				specification = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)e.Parameters;
			}
			else
			{
				specification = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)e.Parameters.GetType().GetProperty("Specifications").GetValue(e.Parameters, null);
			}

			bool _status = false;
			// A node with no connected input takes the else branch at the end. It shows the same
			// error as a failed structure read.
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
			{
				global::STATISTICA.InputSpreadsheet IDS;

				// Any exception from reading the structure of input 1 becomes null. A failure and
				// a null result then reach the same error message below.
				try
				{
					IDS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out _status);
				}
				catch (Exception)
				{
					IDS = null;
				}

				if (IDS == null)
				{
					AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
					return;
				}
				else
				{
					// The input's variable count is passed to the dialog alongside the histogram
					// variable list.
					int nVars = IDS.NumberOfVariables;

					// The handle of the WPF window that contains the sender becomes the parent of
					// the native dialog. The handle is narrowed to int at the call.
					var _hwndParent = new System.Windows.Interop.WindowInteropHelper(AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
					// The current selections seed the dialog. They are passed by ref and come back
					// holding what the user picked, so a rejected pick shows again on the next
					// pass of the loop.
					object variablesString = specification.FirstVariableString;
					object secondVariable = specification.SecondVariableString;
					object thirdVariable = specification.ThirdVariableString;

					// The loop has no counter; it ends only on a cancel or on an accepted
					// selection.
					do
					{

						// One call requests three variable lists: the histogram variables, the X
						// category variable and the Y category variable. Each list has its own
						// resource caption.
						var VARSELOK = DataMinerHelper.VarSelDialog3(
							ThisNodePtr,
							1,
							(int)_hwndParent,
							FLAGFOR_VARIABLE_DIALOG,
							true,
							null,
							AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECT_HISTOGRAMVARS,
							AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESVAR,
							0,
							1,
							nVars,
							ref variablesString,
							AlreRen.DataMinerNodes.Model.Support.Resource.ID_XCATEGORYVAR,
							0,
							1,
							1,
							ref secondVariable,
							AlreRen.DataMinerNodes.Model.Support.Resource.ID_YCATEGORYVAR,
							0,
							0,
							1,
							ref thirdVariable);

						// False means the dialog was cancelled, and the loop ends without touching
						// the spec.
						if (VARSELOK)
						{
							// An empty histogram list or an empty X category list keeps the loop
							// running, so the dialog reopens with the partial selection. The Y
							// category string is not checked here and may come back empty.
							if (NumberOfVariablesSpecifiedBy(variablesString) > 0)
							{
								if (NumberOfVariablesSpecifiedBy(secondVariable) > 0)
								{
									// ResetDisplayOnVariableSelection runs only on an accepted
									// selection, never on a cancel. It runs before any of the
									// three strings change.
									specification.ResetDisplayOnVariableSelection();
									// The "as string" conversions store null if the dialog returns
									// anything that is not a string.
									specification.FirstVariableString = variablesString as string;
									specification.SecondVariableString = secondVariable as string;
									specification.ThirdVariableString = thirdVariable as string;
									// This break is the only exit that stores a selection.
									break;
								};
							};
						}
						else
						{
							break;
						}
					} while (true);
				}
			}
			else
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
		}
	}

	/// <summary>
	/// Lets the user edit the multiple-subset conditions used for the X category. The current
	/// condition text goes by ref to MultSubsetDataMinerNode together with the input structure. A
	/// non-empty result is stored in XMultipleSubsets, which ExecuteModelBase applies to
	/// CategoryOne. A null or empty result sets XMultipleSubsets to null, so clearing the text
	/// removes the whole condition object.
	/// </summary>
	public void _Parameters__MultipleSubsetSelectionDialog(object sender, System.EventArgs e)
	{
		// e must be a ViewModelEventArgs whose Parameters is a CategorizedHistograms2D with a
		// CategorizedHistograms2DSpec as its Specifications. The casts here and below throw
		// otherwise.
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _status = false;

		if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
		{
			global::STATISTICA.InputSpreadsheet IDS;

			try
			{
				IDS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out _status);
			}
			catch (Exception)
			{
				IDS = null;
			}

			if (IDS == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}
			else
			{
				// With no existing condition, the subset dialog is seeded with an empty string.
				object selectedSubset = "";

				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).XMultipleSubsets != null)
				{
					selectedSubset = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XMultipleSubsets.TextFileString;
				}

				// The structure and the subsets string are held in object locals because the
				// helper takes ref object parameters.
				object IOLE = IDS;
				object SubsetsString = "";

				SupportFunctions.MultSubsetDataMinerNode(ref IOLE, ref selectedSubset, ref SubsetsString);
				// Null and an empty string both count as no subsets; any other text becomes the
				// condition text.
				if (selectedSubset != null && !string.Equals((string)selectedSubset, ""))
				{
					// A condition object is created only when none exists. An existing object is
					// kept, and only its TextFileString is replaced.
					if (!(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).XMultipleSubsets != null))
					{
						(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XMultipleSubsets = new AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition();
					}
					(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XMultipleSubsets.TextFileString = (string)selectedSubset;
				}
				else
				{
					(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XMultipleSubsets = null;
				}
			}

		}
		else
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
	}

	/// <summary>
	/// Same flow as the X subset handler, but it reads and writes YMultipleSubsets.
	/// ExecuteModelBase applies that value to CategoryTwo only when YCategoriesOn is set.
	/// </summary>
	public void _Parameters__YMultipleSubsetSelectionDialog(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _status = false;

		if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
		{
			global::STATISTICA.InputSpreadsheet IDS;

			try
			{
				IDS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out _status);
			}
			catch (Exception)
			{
				IDS = null;
			}

			if (IDS == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}
			else
			{
				object selectedSubset = "";

				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).YMultipleSubsets != null)
				{
					selectedSubset = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YMultipleSubsets.TextFileString;
				}

				object IOLE = IDS;
				object SubsetsString = "";

				SupportFunctions.MultSubsetDataMinerNode(ref IOLE, ref selectedSubset, ref SubsetsString);
				if (selectedSubset != null && !string.Equals((string)selectedSubset, ""))
				{
					if (!(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).YMultipleSubsets != null))
					{
						(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YMultipleSubsets = new AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition();
					}
					(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YMultipleSubsets.TextFileString = (string)selectedSubset;
				}
				else
				{
					(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YMultipleSubsets = null;
				}
			}

		}
		else
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
	}
	/// <summary>
	/// Same flow as the X subset handler, but for VMultipleSubsets. ExecuteModelBase applies that
	/// value to the main variable's Intervals.
	/// </summary>
	public void _Parameters__VMultipleSubsetSelectionDialog(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _status = false;

		if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
		{
			global::STATISTICA.InputSpreadsheet IDS;

			try
			{
				IDS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out _status);
			}
			catch (Exception)
			{
				IDS = null;
			}

			if (IDS == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}
			else
			{
				object selectedSubset = "";

				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).VMultipleSubsets != null)
				{
					selectedSubset = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).VMultipleSubsets.TextFileString;
				}

				object IOLE = IDS;
				object SubsetsString = "";

				SupportFunctions.MultSubsetDataMinerNode(ref IOLE, ref selectedSubset, ref SubsetsString);
				if (selectedSubset != null && !string.Equals((string)selectedSubset, ""))
				{
					if (!(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).VMultipleSubsets != null))
					{
						(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).VMultipleSubsets = new AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition();
					}
					(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).VMultipleSubsets.TextFileString = (string)selectedSubset;
				}
				else
				{
					(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).VMultipleSubsets = null;
				}
			}

		}
		else
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
	}
	/// <summary>
	/// Lets the user pick category codes for the X category variable. It takes the first variable
	/// index from SecondVariableString and opens the native codes dialog, seeded with
	/// SecondVariableCode. Only when that dialog returns true is the edited code written back to
	/// SecondVariableCode. ExecuteModelBase assigns that value to CategoryOne.Codes when
	/// XIntervalsCodes is set. Unlike the subset handlers, this one does not check the input count
	/// first.
	/// </summary>
	public void _Parameters__XCategorySelectFirstVariableCode(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _status = false;
		// This structure call sits outside any try, so an exception from it propagates to the
		// caller. The structure that is checked comes from the call that follows.
		DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out _status);

		global::STATISTICA.InputSpreadsheet IDS;

		try
		{
			IDS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out _status);
		}
		catch (Exception)
		{
			IDS = null;
		}

		if (IDS == null)
		{
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
			return;
		}

		// The current codes are read before the dialog and passed by ref. The dialog opens with
		// them, and a cancel leaves them unchanged.
		var _code = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).SecondVariableCode;
		// _owner serves both as the parent for error messages and as the source of the native
		// parent handle.
		var _owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
		var _parentWindow = new System.Windows.Interop.WindowInteropHelper(_owner).Handle;

		int[] dependentVariableArray;
		try
		{
			// Only the first index of the variable string is kept: if the string converts to {4,
			// 7}, the dialog gets {4}. A null or empty result throws with
			// DependetVariableNotSelected. That exception, like any thrown by the conversion
			// itself, is caught below.
			var tmp = VariablesStringToIntegerArray(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).SecondVariableString);
			dependentVariableArray = tmp != null && tmp.Length > 0 ? new int[] { tmp[0] } : null;
			if (dependentVariableArray == null || dependentVariableArray.Length == 0)
				throw new Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.DependetVariableNotSelected);
		}
		catch (Exception ex)
		{
			// The message puts the resource text on the first line and the exception message on
			// the second.
			var msg = string.Format("{0}\n{1}", AlreRen.DataMinerNodes.Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(_owner, msg);
			return;
		}

		int[] numCats;

		// Both arrays take their length from dependentVariableArray, which always has exactly one
		// element at this point. numCats goes to the codes dialog next to the variable indices.
		var _defaultalloInds = new int[dependentVariableArray.Length];
		SupportFunctions.Populate(_defaultalloInds, 2);
		numCats = new int[dependentVariableArray.Length];
		SupportFunctions.Populate(numCats, 500);
		// The call returns false on cancel, and the spec then keeps its old code.
		if (DataMinerHelper.CodesSelectionDialog(
				 ThisNodePtr
				 , 1
				 , (int)_parentWindow
				 , AlreRen.DataMinerNodes.Model.Support.Resource.ID_CATEGORYCODES_TITLE
				 , (short)0
				 , dependentVariableArray
				 , 1
				 , numCats
				 , int.MinValue
				 , int.MaxValue
				 , ref _code))
		{
			(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).SecondVariableCode = _code;
		}
	}
	/// <summary>
	/// Same flow as the X codes handler, but for the Y category. It uses the first index of
	/// ThirdVariableString and reads and writes ThirdVariableCode, which ExecuteModelBase assigns
	/// to CategoryTwo.Codes.
	/// </summary>
	public void _Parameters__YCategorySelectFirstVariableCode(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _status = false;
		DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out _status);

		global::STATISTICA.InputSpreadsheet IDS;

		try
		{
			IDS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out _status);
		}
		catch (Exception)
		{
			IDS = null;
		}

		if (IDS == null)
		{
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
			return;
		}

		var _code = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).ThirdVariableCode;
		var _owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
		var _parentWindow = new System.Windows.Interop.WindowInteropHelper(_owner).Handle;

		int[] dependentVariableArray;
		try
		{
			var tmp = VariablesStringToIntegerArray(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).ThirdVariableString);
			dependentVariableArray = tmp != null && tmp.Length > 0 ? new int[] { tmp[0] } : null;
			if (dependentVariableArray == null || dependentVariableArray.Length == 0)
				throw new Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.DependetVariableNotSelected);
		}
		catch (Exception ex)
		{
			var msg = string.Format("{0}\n{1}", AlreRen.DataMinerNodes.Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(_owner, msg);
			return;
		}

		int[] numCats;

		var _defaultalloInds = new int[dependentVariableArray.Length];
		SupportFunctions.Populate(_defaultalloInds, 2);
		numCats = new int[dependentVariableArray.Length];
		SupportFunctions.Populate(numCats, 500);
		if (DataMinerHelper.CodesSelectionDialog(
				 ThisNodePtr
				 , 1
				 , (int)_parentWindow
				 , AlreRen.DataMinerNodes.Model.Support.Resource.ID_CATEGORYCODES_TITLE
				 , (short)0
				 , dependentVariableArray
				 , 1
				 , numCats
				 , int.MinValue
				 , int.MaxValue
				 , ref _code))
		{
			(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).ThirdVariableCode = _code;
		}
	}
	/// <summary>
	/// Same flow as the X codes handler, but for the main variable. It uses the first index of
	/// FirstVariableString and reads and writes FirstVariableCode. ExecuteModelBase assigns that
	/// value to Intervals.Codes when VIntervalsCodes is set.
	/// </summary>
	public void _Parameters__VCatSelectFirstVariableCode(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _status = false;
		DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out _status);

		global::STATISTICA.InputSpreadsheet IDS;

		try
		{
			IDS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out _status);
		}
		catch (Exception)
		{
			IDS = null;
		}

		if (IDS == null)
		{
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
			return;
		}

		var _code = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).FirstVariableCode;
		var _owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
		var _parentWindow = new System.Windows.Interop.WindowInteropHelper(_owner).Handle;

		int[] dependentVariableArray;
		try
		{
			var tmp = VariablesStringToIntegerArray(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)parameters.Specifications).FirstVariableString);
			dependentVariableArray = tmp != null && tmp.Length > 0 ? new int[] { tmp[0] } : null;
			if (dependentVariableArray == null || dependentVariableArray.Length == 0)
				throw new Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.DependetVariableNotSelected);
		}
		catch (Exception ex)
		{
			var msg = string.Format("{0}\n{1}", AlreRen.DataMinerNodes.Model.Support.Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(_owner, msg);
			return;
		}

		int[] numCats;

		var _defaultalloInds = new int[dependentVariableArray.Length];
		SupportFunctions.Populate(_defaultalloInds, 2);
		numCats = new int[dependentVariableArray.Length];
		SupportFunctions.Populate(numCats, 500);
		if (DataMinerHelper.CodesSelectionDialog(
				 ThisNodePtr
				 , 1
				 , (int)_parentWindow
				 , AlreRen.DataMinerNodes.Model.Support.Resource.ID_CATEGORYCODES_TITLE
				 , (short)0
				 , dependentVariableArray
				 , 1
				 , numCats
				 , int.MinValue
				 , int.MaxValue
				 , ref _code))
		{
			(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).FirstVariableCode = _code;
		}
	}
	/// <summary>
	/// Validates the boundary settings of the main variable's intervals and closes the boundary
	/// window with a true result when they pass. In range mode, the only check is that BoundaryMin
	/// is not above BoundaryMax. In list mode, BoundaryText must hold numbers in non-decreasing
	/// order. Any failure shows a message and returns before the window closes, so the user stays
	/// in the dialog to correct the input.
	/// </summary>
	public void _Parameters_HistogramBoundaryOK(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _str = string.Format("{0} / {1} / {2}", (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).BoundaryMin
			, (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).BoundaryInterval
			, (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).BoundaryMax);

		var _textBoundaryValues = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).BoundaryText;

		if ((parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).SpecifyBoundaryRange)
		{
			// Equal values pass: Min 5 with Max 5 is accepted, while Min 6 with Max 5 is rejected.
			// BoundaryInterval is not checked here.
			if ((parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).BoundaryMin > (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).BoundaryMax)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_MINMAXBOUNDARY);
				return;
			}
		}
		else
		{
			// Null and empty text are rejected before any parsing.
			if (string.IsNullOrEmpty(_textBoundaryValues))
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NOTENOUGHVALUES);
				return;
			}
			// Each line break is read as a space, so "1\n2" gives the two values 1 and 2.
			_textBoundaryValues = _textBoundaryValues.Replace("\n", " ").Replace("\r", " ");
			// Splitting on single spaces leaves empty pieces wherever spaces repeat. For example,
			// "1\r\n2" becomes "1  2" and splits into "1", "", "2".
			var _strSplitted = _textBoundaryValues.Split(' ');
			var _newval = 0.0;
			var _oldval = 0.0;
			var _firstpass = true;
			// Trimming happens after the split, so it affects only the stored text. Inner runs of
			// spaces stay, and "1\r\n2" is stored as "1  2".
			_textBoundaryValues = _textBoundaryValues.Trim();
			foreach (var item in _strSplitted)
			{
				// Empty pieces are skipped and do not count as values.
				if (!string.IsNullOrEmpty(item))
				{
					// The pattern lets through pieces such as "." or "+" that Double.TryParse, the
					// second half of the same test, then rejects; it is not a full numeric check.
					// Double.TryParse also uses the current culture.
					if (!System.Text.RegularExpressions.Regex.IsMatch(item, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(item, out _newval))
					{
						// The first failing piece stops the check: nothing is stored and later
						// pieces are not examined.
						AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NOTAVALIDNUMBER);
						return;
					}
					else
					{
						// Only a strictly smaller value fails, so "1 3 3 5" passes and "1 3 2"
						// fails at the 2. _firstpass skips the comparison for the first number
						// because _oldval starts at 0. That is what lets "-5 1" pass.
						if (_newval < _oldval && !_firstpass)
						{
							AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NUMASCORDER);
							return;
						}
						else
						{
							_oldval = _newval;
							_firstpass = false;
						};
					}
				}
			}
			(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).BoundaryText = _textBoundaryValues;
		}
		// The window is found from the sender. When there is none, any text update has already
		// been made but nothing closes.
		var _default = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
		if (_default != null)
		{
			_default.DialogResult = true;
			_default.Close();
		}
	}
	/// <summary>
	/// Opens the boundary window for the main variable's intervals, with the sender's window as
	/// owner. The result of ShowDialog is not read here.
	/// </summary>
	public void _Parameters_GetHistogramBoundaryDialog(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;
		var _owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

		HistogramBoundary _HistogramBoundary = new HistogramBoundary();
		// The DataContext is the whole parameters object, not the spec, so the window reaches the
		// spec through it.
		_HistogramBoundary.DataContext = parameters;
		_HistogramBoundary.Owner = _owner;
		_HistogramBoundary.ShowDialog(this.HWNDParent, (this as IModelUnitTesting));
	}
	/// <summary>
	/// Runs the same range and ordered-list checks as the main-variable boundary handler, on
	/// YSpecifyBoundaryRange, YBoundaryMin, YBoundaryMax and YBoundaryText. When they pass, it
	/// closes the window with a true result.
	/// </summary>
	public void _Parameters_YHistogramBoundaryOK(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _str = string.Format("{0} / {1} / {2}", (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YBoundaryMin
			, (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YBoundaryInterval
			, (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YBoundaryMax);

		var _textBoundaryValues = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YBoundaryText;

		if ((parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YSpecifyBoundaryRange)
		{
			if ((parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YBoundaryMin > (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).YBoundaryMax)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_MINMAXBOUNDARY);
				return;
			}
		}
		else
		{
			if (string.IsNullOrEmpty(_textBoundaryValues))
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NOTENOUGHVALUES);
				return;
			}
			_textBoundaryValues = _textBoundaryValues.Replace("\n", " ").Replace("\r", " ");
			var _strSplitted = _textBoundaryValues.Split(' ');
			var _newval = 0.0;
			var _oldval = 0.0;
			var _firstpass = true;
			_textBoundaryValues = _textBoundaryValues.Trim();
			foreach (var item in _strSplitted)
			{
				if (!string.IsNullOrEmpty(item))
				{
					if (!System.Text.RegularExpressions.Regex.IsMatch(item, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(item, out _newval))
					{
						AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NOTAVALIDNUMBER);
						return;
					}
					else
					{
						if (_newval < _oldval && !_firstpass)
						{
							AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NUMASCORDER);
							return;
						}
						else
						{
							_oldval = _newval;
							_firstpass = false;
						};
					}
				}
			}
			(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications).YCatBoundaryText = _textBoundaryValues;
		}
		var _default = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
		if (_default != null)
		{
			_default.DialogResult = true;
			_default.Close();
		}
	}
	/// <summary>
	/// Opens the Y boundary window the same way as the main-variable one: the parameters object is
	/// its DataContext and the sender's window its owner.
	/// </summary>
	public void _Parameters_YGetHistogramBoundaryDialog(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;
		var _owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

		YHistogramBoundary _YHistogramBoundary = new YHistogramBoundary();
		_YHistogramBoundary.DataContext = parameters;
		_YHistogramBoundary.Owner = _owner;
		_YHistogramBoundary.ShowDialog(this.HWNDParent, (this as IModelUnitTesting));
	}
	/// <summary>
	/// Runs the same range and ordered-list checks as the main-variable boundary handler, on the X
	/// fields. It stores the trimmed list in XBoundaryText, which ExecuteModelBase passes to
	/// CategoryOne.Boundary. When the checks pass, it closes the window with a true result.
	/// </summary>
	public void _Parameters_XHistogramBoundaryOK(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;

		var _str = string.Format("{0} / {1} / {2}", (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XBoundaryMin
			, (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XBoundaryInterval
			, (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XBoundaryMax);

		var _textBoundaryValues = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XBoundaryText;

		if ((parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XSpecifyBoundaryRange)
		{
			if ((parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XBoundaryMin > (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XBoundaryMax)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_MINMAXBOUNDARY);
				return;
			}
		}
		else
		{
			if (string.IsNullOrEmpty(_textBoundaryValues))
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NOTENOUGHVALUES);
				return;
			}
			_textBoundaryValues = _textBoundaryValues.Replace("\n", " ").Replace("\r", " ");
			var _strSplitted = _textBoundaryValues.Split(' ');
			var _newval = 0.0;
			var _oldval = 0.0;
			var _firstpass = true;
			_textBoundaryValues = _textBoundaryValues.Trim();
			foreach (var item in _strSplitted)
			{
				if (!string.IsNullOrEmpty(item))
				{
					if (!System.Text.RegularExpressions.Regex.IsMatch(item, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(item, out _newval))
					{
						AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NOTAVALIDNUMBER);
						return;
					}
					else
					{
						if (_newval < _oldval && !_firstpass)
						{
							AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_GRAPHS_NUMASCORDER);
							return;
						}
						else
						{
							_oldval = _newval;
							_firstpass = false;
						};
					}
				}
			}
			(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec).XBoundaryText = _textBoundaryValues;
		}
		var _default = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);
		if (_default != null)
		{
			_default.DialogResult = true;
			_default.Close();
		}
	}
	/// <summary>
	/// Opens the X boundary window with the parameters object as DataContext and the sender's
	/// window as owner.
	/// </summary>
	public void _Parameters_XGetHistogramBoundaryDialog(object sender, System.EventArgs e)
	{
		AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)((ViewModelEventArgs)e).Parameters;
		var _owner = AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender);

		XHistogramBoundary _XHistogramBoundary = new XHistogramBoundary();
		_XHistogramBoundary.DataContext = parameters;
		_XHistogramBoundary.Owner = _owner;
		_XHistogramBoundary.ShowDialog(this.HWNDParent, (this as IModelUnitTesting));
	}
	/// <summary>
	/// Lets the user pick case label variables. The dialog is seeded with CaseLabelVariableList and
	/// reopens while it returns OK with a null selection; a cancel ends the loop with nothing
	/// changed. An accepted selection is converted to variable indexes and then to names, looked up
	/// against the input structure, and stored as CaseLabelVariableList.
	/// </summary>
	public void _Parameters__CaseLabelsVariableSelection(object sender, System.EventArgs e)
	{
		global::STATISTICA.InputSpreadsheet IDS;
		var parameters = (AlreRen.DataMinerNodes.ViewModel.BarColumnPlots2D)((ViewModelEventArgs)e).Parameters;

		var _status = false;

		if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
		{
			try
			{
				IDS = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out _status);
			}
			catch (Exception)
			{
				IDS = null;
			}

			if (IDS == null)
			{
				AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
				return;
			}
			else
			{
				var _nlongVars = IDS.NumberOfVariables;
				// The current list is passed by ref, so the dialog opens with it and returns the
				// new selection in the same variable.
				object _selectedCaseLabelVarCodes = (parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications).CaseLabelVariableList;

				var _hwndParent = new System.Windows.Interop.WindowInteropHelper(AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

				do
				{
					var _varSelOK = DataMinerHelper.VarSelDialog1(
						ThisNodePtr
						, 1
						, (int)_hwndParent
						, (short)1
						, null
						, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES
						, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SELECTVARIABLES
						, 1
						, 0
						, 1
						, ref _selectedCaseLabelVarCodes);

					if (_varSelOK)
					{
						if (_selectedCaseLabelVarCodes != null)
						{
							// The returned object is turned into an int array of variable indexes
							// before the names are looked up.
							int[] selectedCaseLabelVarCodes = SupportFunctions.ConvertToArray<int>(_selectedCaseLabelVarCodes);
							var _numOfSelVars = selectedCaseLabelVarCodes.Length;

							(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications).CaseLabelVariableList = VariableIndexesToVariableNames(selectedCaseLabelVarCodes, IDS, 0);

							if ((parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications).CaseLabelVariableList == null)
							{
								(parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications).FirstVariableCode = null;
							};
							// This break sits inside the non-null branch. An OK with a null
							// selection therefore falls through and reopens the dialog.
							break;
						}
					}
					else
					{
						break;
					};
				} while (true);
			}
		}
		else
			AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
	}
	/// <summary>
	/// Edits a copy so that the stored parameters change only on a true dialog result. On true,
	/// Parameters takes the window's DataContext and both out flags are set. On false or null,
	/// nothing is replaced and both flags stay false, so a cancelled edit leaves the node as it
	/// was.
	/// </summary>
	protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
	{
		// Both flags start false because out parameters must be assigned on every path, including
		// a cancelled dialog.
		bChangesMade = false;
		bOutputDatasetChanged = false;
		// The copy is cast back, so CreateCopy must return a CategorizedHistograms2D for this line
		// to succeed.
		var _data = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)Parameters.CreateCopy();
		// WireCommands runs before the window exists, with this model as its argument.
		_data.WireCommands((IModel)this);
		var _window = new AlreRen.DataMinerNodes.View.CategorizedHistograms2D();
		_window.DataContext = _data;
		// Comparing with true treats false and a missing result alike.
		var _result = _window.ShowDialog(this.HWNDParent, (this as IModelUnitTesting));
		if (_result == true)
		{
			// The value is read back from DataContext rather than from _data, so whatever object
			// the window holds at close becomes the new parameters.
			Parameters = (AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2D)_window.DataContext;
			bChangesMade = true;
			bOutputDatasetChanged = true;
		}
	}
	/// <summary>
	/// Runs the analysis on the node's single input. It creates a categorized histogram analysis
	/// and copies variables, weighting, selection conditions, fit, statistics, display and interval
	/// options from the spec onto its Histogram2D dialog. It then adds the dialog's graphs to
	/// pResultsDocs and forces a garbage collection. ppOutputData is set to null at the start and
	/// never assigned afterwards, so the node reports no output dataset.
	/// </summary>
	public override void ExecuteModelBase(IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
	{
		ppOutputData = null;

		// A null or non-array argument ends the run with no graphs. A one-dimensional array such
		// as object[] has System.Array as its base type, so it passes this test.
		if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
		{
			ppOutputData = null;
			return;
		}
		global::STATISTICA.InputDescriptor _IDX = null;
		// Only an array of exactly one element selects an input; with zero or several elements,
		// _IDX stays null and is still passed to Analysis. The element is read at the lower bound
		// because arrays from COM may start at 1 rather than 0.
		if (((System.Array)inputDescriptorArray).Length == 1)
			_IDX = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
		// scCategorizedHistograms is the analysis identifier whose Dialog is cast to Histogram2D on the next line;
		// the two must agree or the cast fails.
		global::STATISTICA.Analysis analysis = (global::STATISTICA.Analysis)pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.scCategorizedHistograms, _IDX);

		// Every setting below is written to this Histogram2D dialog object. Each spec read casts
		// Parameters.Specifications, so the spec must be a CategorizedHistograms2DSpec.
		var _Categorized = (global::STATISTICA.Histogram2D)analysis.Dialog;
		// Each variable string gets one trailing space, so "3-5" becomes "3-5 ". The histogram
		// variables go to set_Variables now; the second string is held until CategoryOne is
		// configured.
		var _varString = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
		var _secondVarString = string.Format("{0} ", Parameters.Specifications.SecondVariableString);
		_Categorized.set_Variables(_varString);

		// Weighting is applied to the analysis before any graph option, and it takes
		// UsePreviousVariableSelection from the spec.
		CaseWeight(analysis, DataMiner, pThisNode, _IDX, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
		// Selection conditions follow weighting, with the same UsePreviousVariableSelection flag.
		SelectionConditions(analysis, DataMiner, pThisNode, _IDX, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

		// fit type
		switch (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).FitTypeIndex)
		{
			// FitTypeIndex values 0 to 13 map in order to the fit types listed. Any other value
			// leaves FitType as the dialog already has it.
			case 0:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeNone;
				break;
			case 1:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeNormal;
				break;
			case 2:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeLogNormal;
				break;
			case 3:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeExponential;
				break;
			case 4:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeGamma;
				break;
			case 5:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeRayleigh;
				break;
			case 6:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeBeta;
				break;
			case 7:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeGompertz;
				break;
			case 8:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeWeibull3P;
				break;
			case 9:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeChiSquare;
				break;
			case 10:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeRectilinear;
				break;
			case 11:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeParetoL2;
				break;
			case 12:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeExtremeMaximum;
				break;
			case 13:
				_Categorized.FitType = global::STATISTICA.TypeOfHistogramFit.FitTypeExtremeMinimum;
				break;
		}

		// Stats
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).TotalCount)
		{
			// Total count and descriptive statistics copy their spec flags directly.
			_Categorized.DisplayTotalCount = true;
		}
		else
		{
			_Categorized.DisplayTotalCount = false;
		}

		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).DescriptiveStatistics)
		{
			_Categorized.DisplayDescriptiveStatistics = true;
		}
		else
		{
			_Categorized.DisplayDescriptiveStatistics = false;
		}

		// The two normality tests follow their spec flags only for index 1, the normal fit. For
		// every other fit, both are switched off whatever the spec holds.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).FitTypeIndex == 1) // normal fit
		{
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).ShapiroWilkTest)
			{
				_Categorized.DisplayShapiroWilkTest = true;
			}
			else
			{
				_Categorized.DisplayShapiroWilkTest = false;
			}

			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).KolmogorovSmimovTest)
			{
				_Categorized.DisplayKolmogorovSmirnovTest = true;
			}
			else
			{
				_Categorized.DisplayKolmogorovSmirnovTest = false;
			}
		}
		else
		{
			_Categorized.DisplayShapiroWilkTest = false;
			_Categorized.DisplayKolmogorovSmirnovTest = false;
		}

		// Histogram Options
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).ShowPercentages)
		{
			// This value is assigned again in the showing-type branch below, and forced to false
			// there for cumulative counts. The later assignment is the one that stands.
			_Categorized.ShowPercentages = true;
		}
		else
		{
			_Categorized.ShowPercentages = false;
		}

		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).BreaksBetweenColumns)
		{
			_Categorized.BreakBetweenColumns = true;
		}
		else
		{
			_Categorized.BreakBetweenColumns = false;
		}

		// ShowCounts follows ShowCountsAdvanced.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).ShowCountsAdvanced)
		{
			_Categorized.ShowCounts = true;
		}
		else
		{
			_Categorized.ShowCounts = false;
		}

		// Individual counts keep the ShowPercentages flag and map Y_axisIndex. Cumulative counts
		// force ShowPercentages off and leave YAxisOption untouched.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).CumulativeCounts == false)
		{
			_Categorized.ShowingType = global::STATISTICA.TypeOfHistogramShowing.HISTOGRAM_SHOWING_INDIVIDUAL;
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).ShowPercentages)
			{
				_Categorized.ShowPercentages = true;
			}
			else
			{
				_Categorized.ShowPercentages = false;
			}
			switch (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).Y_axisIndex)
			{
				// Y_axisIndex 0 to 3 selects frequency, percentage, fraction or count. Other
				// values leave the option unchanged.
				case 0:
					_Categorized.YAxisOption = global::STATISTICA.HistogramYAxisOption.HYAO_FREQUENCY;
					break;
				case 1:
					_Categorized.YAxisOption = global::STATISTICA.HistogramYAxisOption.HYAO_PERCENTAGE;
					break;
				case 2:
					_Categorized.YAxisOption = global::STATISTICA.HistogramYAxisOption.HYAO_FRACTION;
					break;
				case 3:
					_Categorized.YAxisOption = global::STATISTICA.HistogramYAxisOption.HYAO_COUNT;
					break;
			}
		}
		else
		{
			_Categorized.ShowingType = global::STATISTICA.TypeOfHistogramShowing.HISTOGRAM_SHOWING_CUMULATIVE;
			_Categorized.ShowPercentages = false;
		}
		// LayoutOverlaid drives OverlaidCat.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).LayoutOverlaid)
		{
			_Categorized.OverlaidCat = true;
		}
		else
		{
			_Categorized.OverlaidCat = false;
		}

		//Intervals

		_Categorized.CategoryOne.EnableCategory = true;

		// The V settings below shape the main variable's Intervals. AutoCategory is set here and
		// set again, to the same value, inside integer mode.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VHistIntervalAuto)
		{
			_Categorized.Intervals.AutoCategory = true;
		}
		else
		{
			_Categorized.Intervals.AutoCategory = false;
		}

		// Each interval mode has its own if rather than an else-if, so when several V mode flags
		// are true the last one wins. The order is integer codes, unique values, categories,
		// boundaries, codes, subsets. With VIntervalsCategories and VIntervalsCodes both true,
		// Categories are still passed, but CategoryType ends as CAT_VALUE_TAB_CODES. With none
		// true, CategoryType keeps the dialog's value.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VIntervalsIntegerMode)
		{
			// In integer-code mode AutoCategory is assigned again from the same flag, so its value
			// does not change.
			_Categorized.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.CAT_INTEGER_CODES;
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VHistIntervalAuto)
			{
				_Categorized.Intervals.AutoCategory = true;
			}
			else
			{
				_Categorized.Intervals.AutoCategory = false;
			}
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VIntervalsUniqueValues)
		{
			_Categorized.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.CAT_UNIQUE;
			// The sort flags follow the same last-wins rule: VDesc beats VAsc, which beats
			// VUnsorted.
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VUnsorted)
			{
				_Categorized.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_UNSORTED;
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VAsc)
			{
				_Categorized.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_SORTED_ASCENDING;
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VDesc)
			{
				_Categorized.Intervals.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_SORTED_DESCENDING;
			}
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VIntervalsCategories)
		{
			_Categorized.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.CAT_USER_CATEGORY;
			// VCategories is passed to set_Categories as stored in the spec.
			_Categorized.Intervals.set_Categories(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VCategories);
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VIntervalsBoundaries)
		{
			_Categorized.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.CAT_USER_BOUNDARIES;
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).SpecifyBoundaryRange)
			{
				var _min = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).BoundaryMin;
				var _interval = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).BoundaryInterval;
				var _max = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).BoundaryMax;
				// Range mode builds "min/interval/max", so Min 0, interval 5 and Max 20 give
				// "0/5/20". string.Format uses the current culture, so a decimal such as 0.5 may
				// be written as "0,5".
				string boundary = string.Format("{0}/{1}/{2}", _min, _interval, _max);
				_Categorized.Intervals.Boundary = boundary;
			}
			else
			{
				// List mode passes BoundaryText as the boundary OK handler stored it, separated by
				// spaces.
				_Categorized.Intervals.Boundary = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).BoundaryText;
			}
			// Index 0 selects lower limits; every other value selects upper limits.
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).BoundariesDefinitionIndex == 0)
			{
				_Categorized.Intervals.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BOUNDARY_LOWER_LIMIT;
			}
			else
			{
				_Categorized.Intervals.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BOUNDARY_UPPER_LIMIT;
			}
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VIntervalsCodes)
		{
			_Categorized.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.CAT_VALUE_TAB_CODES;
			// Intervals.Codes comes from FirstVariableCode, the value written by the main-variable
			// codes handler.
			_Categorized.Intervals.Codes = (Parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications).FirstVariableCode;
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VIntervalsSubsets)
		{
			_Categorized.Intervals.CategoryType = global::STATISTICA.TypeOfCategory.CAT_MULTIPLE_SUBSETS;
			// Subsets are written only when both the condition object and its Conditions exist.
			// Otherwise CategoryType is CAT_MULTIPLE_SUBSETS and no subsets are written here.
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VMultipleSubsets != null && ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VMultipleSubsets.Conditions != null)
			{
				var _ndx = 0;
				foreach (var item in ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).VMultipleSubsets.MultipleSubsetConditionsArray)
				{
					// Expression types send ConditionInPlainString, and case-number types send
					// CaseNumberInPlainString. Any other type is skipped, but _ndx still advances,
					// so each condition keeps its array position. For [expression, other, case
					// numbers], slots 0 and 2 are written and slot 1 is not.
					if (item.Type == global::STATISTICA.TypeOfSubset.SUBSET_BY_EXPRESSION || item.Type == global::STATISTICA.TypeOfSubset.EXCEPT_CASES_BY_EXPRESSION)
					{
						_Categorized.Intervals.set_MultipleSubsetsType(_ndx, item.Type);
						_Categorized.Intervals.set_MultipleSubsets(_ndx, item.ConditionInPlainString);
					}
					else if (item.Type == global::STATISTICA.TypeOfSubset.SUBSET_BY_CASE_NUMBERS || item.Type == global::STATISTICA.TypeOfSubset.EXCEPT_CASES_BY_CASE_NUMBERS)
					{
						_Categorized.Intervals.set_MultipleSubsetsType(_ndx, item.Type);
						_Categorized.Intervals.set_MultipleSubsets(_ndx, item.CaseNumberInPlainString);
					};
					_ndx++;
				}
			}
		}
		// CategoryOne is enabled on every run and takes the second variable string with its
		// trailing space.
		_Categorized.CategoryOne.EnableCategory = true;
		_Categorized.CategoryOne.Variable = _secondVarString;

		// The X auto setting is read from HistIntervalAuto, not from an X-prefixed flag.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).HistIntervalAuto)
		{
			_Categorized.CategoryOne.AutoCategory = true;
		}
		else
		{
			_Categorized.CategoryOne.AutoCategory = false;
		}

		// The X modes follow the same last-wins order as the V modes: integer codes, unique
		// values, categories, boundaries, codes, subsets.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XIntervalsIntegerMode)
		{
			_Categorized.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.CAT_INTEGER_CODES;
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).HistIntervalAuto)
			{
				_Categorized.CategoryOne.AutoCategory = true;
			}
			else
			{
				_Categorized.CategoryOne.AutoCategory = false;
			}
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XIntervalsUniqueValues)
		{
			// XDesc beats XAsc, which beats XUnsorted, because the three sort ifs run in that
			// order.
			_Categorized.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.CAT_UNIQUE;
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XUnsorted)
			{
				_Categorized.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_UNSORTED;
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XAsc)
			{
				_Categorized.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_SORTED_ASCENDING;
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XDesc)
			{
				_Categorized.CategoryOne.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_SORTED_DESCENDING;
			}
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XIntervalsCategories)
		{
			_Categorized.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.CAT_USER_CATEGORY;
			// XCategories is passed to set_Categories as stored in the spec.
			_Categorized.CategoryOne.set_Categories(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XCategories);
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XIntervalsBoundaries)
		{
			_Categorized.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.CAT_USER_BOUNDARIES;
			// Range mode builds "min/interval/max" from XBoundaryMin, XBoundaryInterval and
			// XBoundaryMax in the current culture; list mode passes XBoundaryText.
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XSpecifyBoundaryRange)
			{
				var _min = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XBoundaryMin;
				var _interval = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XBoundaryInterval;
				var _max = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XBoundaryMax;
				string boundary = string.Format("{0}/{1}/{2}", _min, _interval, _max);
				_Categorized.CategoryOne.Boundary = boundary;
			}
			else
			{
				_Categorized.CategoryOne.Boundary = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XBoundaryText;
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XBoundariesDefinitionIndex == 0)
			{
				_Categorized.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BOUNDARY_LOWER_LIMIT;
			}
			else
			{
				_Categorized.CategoryOne.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BOUNDARY_UPPER_LIMIT;
			}
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XIntervalsCodes)
		{
			_Categorized.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.CAT_VALUE_TAB_CODES;
			// CategoryOne.Codes comes from SecondVariableCode, written by the X codes handler.
			_Categorized.CategoryOne.Codes = (Parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications).SecondVariableCode;
		}
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XIntervalsSubsets)
		{
			_Categorized.CategoryOne.CategoryType = global::STATISTICA.TypeOfCategory.CAT_MULTIPLE_SUBSETS;
			// The same rules apply as for V subsets: both objects must exist, and skipped types
			// keep their slot index.
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XMultipleSubsets != null && ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XMultipleSubsets.Conditions != null)
			{
				var _ndx = 0;
				foreach (var item in ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).XMultipleSubsets.MultipleSubsetConditionsArray)
				{
					if (item.Type == global::STATISTICA.TypeOfSubset.SUBSET_BY_EXPRESSION || item.Type == global::STATISTICA.TypeOfSubset.EXCEPT_CASES_BY_EXPRESSION)
					{
						_Categorized.CategoryOne.set_MultipleSubsetsType(_ndx, item.Type);
						_Categorized.CategoryOne.set_MultipleSubsets(_ndx, item.ConditionInPlainString);
					}
					else if (item.Type == global::STATISTICA.TypeOfSubset.SUBSET_BY_CASE_NUMBERS || item.Type == global::STATISTICA.TypeOfSubset.EXCEPT_CASES_BY_CASE_NUMBERS)
					{
						_Categorized.CategoryOne.set_MultipleSubsetsType(_ndx, item.Type);
						_Categorized.CategoryOne.set_MultipleSubsets(_ndx, item.CaseNumberInPlainString);
					};
					_ndx++;

				}
			}
		}
		// CategoryTwo is set up only when YCategoriesOn is true. Otherwise its EnableCategory is
		// not set here and none of the Y settings are applied.
		if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YCategoriesOn)
		{
			_Categorized.CategoryTwo.EnableCategory = true;
			// The third variable string gets the same trailing space as the others.
			var _yvar1 = string.Format("{0} ", (Parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications).ThirdVariableString);
			_Categorized.CategoryTwo.Variable = _yvar1;

			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YHistIntervalAuto)
			{
				_Categorized.CategoryTwo.AutoCategory = true;
			}
			else
			{
				_Categorized.CategoryTwo.AutoCategory = false;
			}

			// The Y modes follow the same last-wins order: integer codes, unique values,
			// categories, boundaries, codes, subsets.
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YIntervalsIntegerMode)
			{
				_Categorized.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.CAT_INTEGER_CODES;
				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YHistIntervalAuto)
				{
					_Categorized.CategoryTwo.AutoCategory = true;
				}
				else
				{
					_Categorized.CategoryTwo.AutoCategory = false;
				}
			}
			// Among the sort flags, YDesc beats YAsc, which beats YUnsorted.
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YIntervalsUniqueValues)
			{
				_Categorized.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.CAT_UNIQUE;
				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YUnsorted)
				{
					_Categorized.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_UNSORTED;
				}
				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YAsc)
				{
					_Categorized.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_SORTED_ASCENDING;
				}
				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YDesc)
				{
					_Categorized.CategoryTwo.CatUniqueSort = global::STATISTICA.CatUniqueSortOrder.CAT_SORTED_DESCENDING;
				}
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YIntervalsCategories)
			{
				_Categorized.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.CAT_USER_CATEGORY;
				_Categorized.CategoryTwo.set_Categories(((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YCategories);
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YIntervalsBoundaries)
			{
				_Categorized.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.CAT_USER_BOUNDARIES;
				// Range mode builds "min/interval/max" from the Y fields in the current culture,
				// for example "0/5/20"; list mode passes YBoundaryText.
				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YSpecifyBoundaryRange)
				{
					var _min = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YBoundaryMin;
					var _interval = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YBoundaryInterval;
					var _max = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YBoundaryMax;
					string boundary = string.Format("{0}/{1}/{2}", _min, _interval, _max);
					_Categorized.CategoryTwo.Boundary = boundary;
				}
				else
				{
					_Categorized.CategoryTwo.Boundary = ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YBoundaryText;
				}
				// Index 0 selects lower limits; any other value selects upper limits.
				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YBoundariesDefinitionIndex == 0)
				{
					_Categorized.CategoryTwo.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BOUNDARY_LOWER_LIMIT;
				}
				else
				{
					_Categorized.CategoryTwo.BoundaryDefinition = global::STATISTICA.TypeBoundaryDef.BOUNDARY_UPPER_LIMIT;
				}
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YIntervalsCodes)
			{
				_Categorized.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.CAT_VALUE_TAB_CODES;
				// CategoryTwo.Codes comes from ThirdVariableCode, written by the Y codes handler.
				_Categorized.CategoryTwo.Codes = (Parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications).ThirdVariableCode;
			}
			if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YIntervalsSubsets)
			{
				_Categorized.CategoryTwo.CategoryType = global::STATISTICA.TypeOfCategory.CAT_MULTIPLE_SUBSETS;
				// Y subsets are written under the same conditions and slot rules as the V and X
				// subsets.
				if (((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YMultipleSubsets != null && ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YMultipleSubsets.Conditions != null)
				{
					var _ndx = 0;
					foreach (var item in ((AlreRen.DataMinerNodes.ViewModel.CategorizedHistograms2DSpec)Parameters.Specifications).YMultipleSubsets.MultipleSubsetConditionsArray)
					{
						if (item.Type == global::STATISTICA.TypeOfSubset.SUBSET_BY_EXPRESSION || item.Type == global::STATISTICA.TypeOfSubset.EXCEPT_CASES_BY_EXPRESSION)
						{
							_Categorized.CategoryTwo.set_MultipleSubsetsType(_ndx, item.Type);
							_Categorized.CategoryTwo.set_MultipleSubsets(_ndx, item.ConditionInPlainString);
						}
						else if (item.Type == global::STATISTICA.TypeOfSubset.SUBSET_BY_CASE_NUMBERS || item.Type == global::STATISTICA.TypeOfSubset.EXCEPT_CASES_BY_CASE_NUMBERS)
						{
							_Categorized.CategoryTwo.set_MultipleSubsetsType(_ndx, item.Type);
							_Categorized.CategoryTwo.set_MultipleSubsets(_ndx, item.CaseNumberInPlainString);
						};
						_ndx++;

					}
				}
			}
		}

		//Common options
		_Categorized.GraphStyle = (Parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications).UseGraphStyle;
		// Graph style, document style and title text come straight from the common spec.
		_Categorized.DocumentStyle = (Parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications).UseDocumentStyle;
		// The title text is always assigned; HistDisplayDefaultTitle only toggles
		// DisplayDefaultTitle.
		_Categorized.Options.Title = (Parameters.Specifications as AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications).DisplayTitleText;

		if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistDisplayDefaultTitle)
		{
			_Categorized.Options.DisplayDefaultTitle = true;
		}
		else
		{
			_Categorized.Options.DisplayDefaultTitle = false;
		}

		// The footnote text is assigned only when HistDisplayFootnote is on. Otherwise the dialog
		// keeps its own footnote text.
		if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistDisplayFootnote)
		{
			_Categorized.Options.DisplayDefaultFootnote = true;
			_Categorized.Options.Footnote = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayFootnoteText;
		}
		else
		{
			_Categorized.Options.DisplayDefaultFootnote = false;
		}

		// TitleLocationIndex 0 to 3 maps to automatic, align right, center across and centered.
		// Other values leave the position unchanged.
		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).TitleLocationIndex)
		{
			case 0:
				_Categorized.Options.TitlePosition = global::STATISTICA.PositionOfTitle.TITLE_POSITION_AUTOMATIC;
				break;
			case 1:
				_Categorized.Options.TitlePosition = global::STATISTICA.PositionOfTitle.TITLE_POSITION_ALIGNRIGHT;
				break;
			case 2:
				_Categorized.Options.TitlePosition = global::STATISTICA.PositionOfTitle.TITLE_POSITION_CENTERACROSS;
				break;
			case 3:
				_Categorized.Options.TitlePosition = global::STATISTICA.PositionOfTitle.TITLE_POSITION_CENTERED;
				break;
		}

		// AxisTypesX already holds a ScaleType, and each listed case passes that same value for
		// the horizontal axis. A ScaleType outside the five listed leaves the axis as the dialog
		// has it. AxisTypesY does the same for the vertical axis.
		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).AxisTypesX)
		{

			case global::STATISTICA.ScaleType.SCALE_TYPE_LINEAR:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_HORZ, global::STATISTICA.ScaleType.SCALE_TYPE_LINEAR);
				break;
			case global::STATISTICA.ScaleType.SCALE_TYPE_LOG:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_HORZ, global::STATISTICA.ScaleType.SCALE_TYPE_LOG);
				break;
			case global::STATISTICA.ScaleType.SCALE_TYPE_PROBABILITY:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_HORZ, global::STATISTICA.ScaleType.SCALE_TYPE_PROBABILITY);
				break;
			case global::STATISTICA.ScaleType.SCALE_TYPE_FACTOR:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_HORZ, global::STATISTICA.ScaleType.SCALE_TYPE_FACTOR);
				break;
			case global::STATISTICA.ScaleType.SCALE_TYPE_POLYNOMIAL:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_HORZ, global::STATISTICA.ScaleType.SCALE_TYPE_POLYNOMIAL);
				break;

		}
		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).AxisTypesY)
		{

			case global::STATISTICA.ScaleType.SCALE_TYPE_LINEAR:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_VERT, global::STATISTICA.ScaleType.SCALE_TYPE_LINEAR);
				break;
			case global::STATISTICA.ScaleType.SCALE_TYPE_LOG:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_VERT, global::STATISTICA.ScaleType.SCALE_TYPE_LOG);
				break;
			case global::STATISTICA.ScaleType.SCALE_TYPE_PROBABILITY:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_VERT, global::STATISTICA.ScaleType.SCALE_TYPE_PROBABILITY);
				break;
			case global::STATISTICA.ScaleType.SCALE_TYPE_FACTOR:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_VERT, global::STATISTICA.ScaleType.SCALE_TYPE_FACTOR);
				break;
			case global::STATISTICA.ScaleType.SCALE_TYPE_POLYNOMIAL:
				_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_VERT, global::STATISTICA.ScaleType.SCALE_TYPE_POLYNOMIAL);
				break;

		}
		// The two minor axes are set to linear on every run, whatever the main axis types.
		_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_MIN_HORZ, global::STATISTICA.ScaleType.SCALE_TYPE_LINEAR);
		_Categorized.Options.set_AxisType(global::STATISTICA.ScaleAxis.SCALE_MIN_VERT, global::STATISTICA.ScaleType.SCALE_TYPE_LINEAR);

		// Index 0 is Cartesian and 1 is polar; other values leave the system unchanged. The
		// orientation, fit-expression, polynomial-order and log-base switches below follow the
		// same rule, each mapping its index in order to its listed options.
		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).CoordinateSystemIndex)
		{
			case 0:
				_Categorized.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.PLOT_COORDINATE_CARTESIAN;
				break;
			case 1:
				_Categorized.Options.CoordinateSystem = global::STATISTICA.PlotCoordinate.PLOT_COORDINATE_POLAR;
				break;
		}

		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).XYAxisPositionIndex)
		{
			case 0:
				_Categorized.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.PLOT_ORIENT_NORMAL;
				break;
			case 1:
				_Categorized.Options.XYAxisPosition = global::STATISTICA.PlotOrientation.PLOT_ORIENT_TRANSPOSE;
				break;
		}

		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayFitExpressionInTitleIndex)
		{
			case 0:
				_Categorized.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.FIT_NO_EXPRESSIONS;
				break;
			case 1:
				_Categorized.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.FIT_USER_EQ_ONLY;
				break;
			case 2:
				_Categorized.Options.DisplayFitExpressionInTitle = global::STATISTICA.FitExpressionOption.FIT_USER_EQ_AND_R2;
				break;
		}

		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).PolynomialOrderIndex)
		{
			case 0:
				_Categorized.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.FIT_LINEAR;
				break;
			case 1:
				_Categorized.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.FIT_QUADRATIC;
				break;
			case 2:
				_Categorized.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.FIT_CUBIC;
				break;
			case 3:
				_Categorized.Options.PolynomialOrder = global::STATISTICA.PolynomialOrderType.FIT_GENERAL_POLY;
				break;
		}

		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).LogBaseIndex)
		{
			case 0:
				_Categorized.Options.LogBase = global::STATISTICA.LogOption.LOG_SEP;
				break;
			case 1:
				_Categorized.Options.LogBase = global::STATISTICA.LogOption.LOG_10;
				break;
		}

		// The index is inverted here: 0 shows the progress bar and 1 hides it.
		switch (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).DisplayProgressBarIndex)
		{
			case 0:
				_Categorized.Options.DisplayProgressBar = true;
				break;
			case 1:
				_Categorized.Options.DisplayProgressBar = false;
				break;
		}

		// With sampling on, HistAppxNumCases selects the approximate method with a case count from
		// HistAppNumCases. Otherwise the cumulative-proportion method is used, with a percentage
		// from HistAppPercentCases. Only the size field that matches the chosen method is written.
		if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistSamplingEnable)
		{
			_Categorized.Options.RandomSampling = true;
			if (((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistAppxNumCases)
			{
				_Categorized.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.METHOD_APPROXIMATE;
				_Categorized.Options.RandomSamplingSubsetSize = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistAppNumCases;
			}
			else
			{
				_Categorized.Options.RandomSamplingMethod = global::STATISTICA.MethodOfSubSampling.METHOD_CUMULATIVE_PROPORTION;
				_Categorized.Options.RandomSamplingSubsetPercent = ((AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)Parameters.Specifications).HistAppPercentCases;
			}
		}
		else
		{
			_Categorized.Options.RandomSampling = false;
		}

		// The graphs go into the results collection, which is the only result this node hands
		// back.
		pResultsDocs.Add(_Categorized.Graphs);
		// KeepAlive keeps the analysis object reachable up to this point. It therefore cannot be
		// collected or finalized while its dialog's graphs are still being added.
		System.GC.KeepAlive(analysis);
		// Ensure (critical) COM objects and STB objects are cleaned up.
		System.GC.Collect();
		// WaitForPendingFinalizers blocks until the finalizers queued by the collection above have
		// run. The COM wrappers they release are gone before the method returns.
		System.GC.WaitForPendingFinalizers();
	}

	#endregion
}
